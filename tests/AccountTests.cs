/*
 * Exercises the static DAO classes for accounts, account types, rights, the rights of an account
 * type and system parameters against a live SQL database: each test inserts its own rows, updates
 * them, reads them back and, in some cases, deletes them. Keys come from Keys.New, a random
 * positive int, so tests don't collide with each other or with rows left from earlier runs. Rows a
 * test does not delete stay in the database. Beyond plain round trips, the tests pin down edge
 * behavior. Existence checks stay true when several rows match. A second insert of a taken key
 * throws SqlException. An update of a missing key inserts for accounts but returns false for
 * account types. Login compares passwords case-sensitively.
 */
using System.Data.SqlClient;
using DTO;
using Xunit;

namespace DAO.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// Builds an unsaved account whose own key, Ma_Congty and Ma_Loai_Accout are all fresh
        /// random values, so a lookup by any of them finds only this account. Username is derived
        /// from the account key, so a key of 42 gives "user42", which is as unique as the key.
        /// </summary>
        static ACCOUNT_DTO NewAccount()
        {
            int ma = Keys.New();
            return new ACCOUNT_DTO { Ma_Account = ma, Ma_Congty = Keys.New(), Ma_Loai_Accout = Keys.New(), Username = "user" + ma, Password = "secret", Active = 1 };
        }

        [Fact]
        public void Account_upkeep_and_lookups()
        {
            ACCOUNT_DTO acc = NewAccount();
            // The insert must succeed first, since every lookup and the update below read this row
            // back.
            Assert.True(ACCOUNT_DAO.InsertAccount(acc));
            Assert.True(ACCOUNT_DAO.CheckAccountByMaAccout(acc.Ma_Account));
            Assert.Contains(acc.Ma_Account, ACCOUNT_DAO.SelectID_AccountAll());
            Assert.Contains(ACCOUNT_DAO.LayDanhSachAccount(), a => a.Ma_Account == acc.Ma_Account);

            acc.Password = "changed";
            acc.Active = 0;
            Assert.True(ACCOUNT_DAO.UpdateAccount(acc));
            // Assert.Single fails the test unless exactly one row has this key, and otherwise
            // hands back that row for the field comparison.
            ACCOUNT_DTO read = Assert.Single(ACCOUNT_DAO.LayDanhSachAccountByMaAccout(acc.Ma_Account));
            // Comparing two tuples checks in one assertion that Password and Active took the new
            // values while Ma_Congty and Ma_Loai_Accout kept theirs.
            Assert.Equal(("changed", 0, acc.Ma_Congty, acc.Ma_Loai_Accout), (read.Password, read.Active, read.Ma_Congty, read.Ma_Loai_Accout));

            // These lookups can demand a single row because NewAccount gave the account random
            // Ma_Loai_Accout and Ma_Congty values and a username built from its random key.
            Assert.Equal(acc.Ma_Account, Assert.Single(ACCOUNT_DAO.LayDanhSachAccountByMa_Loai_Accout(acc.Ma_Loai_Accout)).Ma_Account);
            Assert.Equal(acc.Ma_Account, Assert.Single(ACCOUNT_DAO.LayDanhSachAccountByMa_Congty(acc.Ma_Congty)).Ma_Account);
            Assert.Equal(acc.Ma_Account, Assert.Single(ACCOUNT_DAO.LayDanhSachAccountByUsername(acc.Username)).Ma_Account);
            Assert.True(ACCOUNT_DAO.CheckAccountByMa_Loai_Accout(acc.Ma_Loai_Accout));
            Assert.True(ACCOUNT_DAO.CheckhAccountByMa_Congty(acc.Ma_Congty));
            Assert.True(ACCOUNT_DAO.CheckAccountByUsername(acc.Username));
        }

        [Fact]
        public void Account_update_of_a_new_key_inserts_it()
        {
            ACCOUNT_DTO acc = NewAccount();
            // The account was never inserted, yet UpdateAccount is expected to return true and
            // leave the row in place, so for accounts an update of an unknown key acts as an
            // insert.
            Assert.True(ACCOUNT_DAO.UpdateAccount(acc));
            Assert.True(ACCOUNT_DAO.CheckAccountByMaAccout(acc.Ma_Account));
        }

        [Fact]
        public void Account_checks_are_false_where_nothing_matches()
        {
            ACCOUNT_DTO acc = NewAccount();
            // NewAccount does not save the DTO, so none of its random keys should be in the table
            // and every check and the lookup come back empty.
            Assert.False(ACCOUNT_DAO.CheckAccountByMaAccout(acc.Ma_Account));
            Assert.False(ACCOUNT_DAO.CheckAccountByMa_Loai_Accout(acc.Ma_Loai_Accout));
            Assert.False(ACCOUNT_DAO.CheckhAccountByMa_Congty(acc.Ma_Congty));
            Assert.False(ACCOUNT_DAO.CheckAccountByUsername(acc.Username));
            Assert.Empty(ACCOUNT_DAO.LayDanhSachAccountByMaAccout(acc.Ma_Account));
        }

        [Fact]
        public void Account_checks_are_true_where_several_accounts_match()
        {
            ACCOUNT_DTO first = NewAccount(), second = NewAccount();
            // Giving the second account the first one's Ma_Loai_Accout and Ma_Congty makes two
            // rows match each key, so these checks must be true for several matches and not only
            // for exactly one.
            second.Ma_Loai_Accout = first.Ma_Loai_Accout;
            second.Ma_Congty = first.Ma_Congty;
            Assert.True(ACCOUNT_DAO.InsertAccount(first));
            Assert.True(ACCOUNT_DAO.InsertAccount(second));
            Assert.True(ACCOUNT_DAO.CheckAccountByMa_Loai_Accout(first.Ma_Loai_Accout));
            Assert.True(ACCOUNT_DAO.CheckhAccountByMa_Congty(first.Ma_Congty));
        }

        [Fact]
        public void Writes_fail_on_a_taken_key_and_report_false_on_a_missing_one()
        {
            ACCOUNT_DTO acc = NewAccount();
            Assert.True(ACCOUNT_DAO.InsertAccount(acc));
            // Inserting the same account again is expected to let the database's SqlException
            // reach the caller rather than return false.
            Assert.Throws<SqlException>(() => ACCOUNT_DAO.InsertAccount(acc));
            // For account types, an update on a key no row holds returns false instead of
            // inserting, unlike UpdateAccount above.
            Assert.False(LOAI_ACCOUNT_DAO.UpdateLoaiAccount(new LOAI_ACCOUNT_DTO { Ma = Keys.New(), TenLoaiAcc = "Khong co" }));
        }

        [Fact]
        public void Login_accepts_the_right_password_and_refuses_others()
        {
            ACCOUNT_DTO acc = NewAccount();
            Assert.True(ACCOUNT_DAO.InsertAccount(acc));
            // CheckUserLogin returns an int, 1 for a match and 0 otherwise. The "SECRET" case
            // requires a case-sensitive password comparison, and the "nobody" name built from the
            // random key matches no account.
            Assert.Equal(1, ACCOUNT_DAO.CheckUserLogin(acc.Username, "secret"));
            Assert.Equal(0, ACCOUNT_DAO.CheckUserLogin(acc.Username, "wrong"));
            Assert.Equal(0, ACCOUNT_DAO.CheckUserLogin(acc.Username, "SECRET"));
            Assert.Equal(0, ACCOUNT_DAO.CheckUserLogin("nobody" + acc.Ma_Account, "secret"));
        }

        [Fact]
        public void Account_type_upkeep()
        {
            LOAI_ACCOUNT_DTO loai = new LOAI_ACCOUNT_DTO { Ma = Keys.New(), TenLoaiAcc = "Nha tuyen dung" };
            Assert.True(LOAI_ACCOUNT_DAO.InsertLoaiAccount(loai));
            loai.TenLoaiAcc = "Nguoi tim viec";
            Assert.True(LOAI_ACCOUNT_DAO.UpdateLoaiAccount(loai));
            Assert.Equal("Nguoi tim viec", Assert.Single(LOAI_ACCOUNT_DAO.SelectLoaiAccountByMa(loai.Ma)).TenLoaiAcc);
            Assert.Contains(LOAI_ACCOUNT_DAO.SelectLoaiAccountAll(), l => l.Ma == loai.Ma && l.TenLoaiAcc == "Nguoi tim viec");
            Assert.Contains(loai.Ma, LOAI_ACCOUNT_DAO.SelectID_LoaiAccountAll());
            Assert.True(LOAI_ACCOUNT_DAO.CheckLoaiAccountByID(loai.Ma));
            // Deleting the same key a second time returns false, so the delete reports whether it
            // removed a row rather than just whether it ran.
            Assert.True(LOAI_ACCOUNT_DAO.DeleteLoaiAccountByMa(loai.Ma));
            Assert.False(LOAI_ACCOUNT_DAO.CheckLoaiAccountByID(loai.Ma));
            Assert.False(LOAI_ACCOUNT_DAO.DeleteLoaiAccountByMa(loai.Ma));
        }

        [Fact]
        public void Right_upkeep()
        {
            QUYEN_DTO quyen = new QUYEN_DTO { MaQuyen = Keys.New(), TenQuyen = "Dang tin", MoTa = "Dang tin tuyen dung" };
            Assert.True(QUYEN_DAO.InsertQuyen(quyen));
            quyen.MoTa = "Sua tin tuyen dung";
            Assert.True(QUYEN_DAO.UpdateQuyen(quyen));
            // SelectQuyenByID returns a single DTO rather than a list, so no Assert.Single is
            // needed here.
            QUYEN_DTO read = QUYEN_DAO.SelectQuyenByID(quyen.MaQuyen);
            Assert.Equal(("Dang tin", "Sua tin tuyen dung"), (read.TenQuyen, read.MoTa));
            Assert.Contains(QUYEN_DAO.SelectQuyenAll(), q => q.MaQuyen == quyen.MaQuyen);
            Assert.Contains(quyen.MaQuyen, QUYEN_DAO.SelectID_QuyenAll());
            Assert.True(QUYEN_DAO.CheckQuyenByID(quyen.MaQuyen));
            Assert.True(QUYEN_DAO.DeleteQuyenByID(quyen.MaQuyen));
            Assert.False(QUYEN_DAO.CheckQuyenByID(quyen.MaQuyen));
        }

        [Fact]
        public void Rights_of_an_account_type()
        {
            CO_CAC_QUYEN_DTO quyen = new CO_CAC_QUYEN_DTO { MaloaiACC = Keys.New(), Maquyen = Keys.New() };
            Assert.True(CO_CAC_QUYEN_DAO.Insert_Quyen(quyen));
            // Both keys are random, so a lookup from either side finds this row alone.
            Assert.Equal(quyen.MaloaiACC, Assert.Single(CO_CAC_QUYEN_DAO.LayDanhSach_Cap_BacByMa(quyen.Maquyen)).MaloaiACC);
            Assert.Equal(quyen.Maquyen, Assert.Single(CO_CAC_QUYEN_DAO.LayDanhSach_Cap_BacByMaLoaiAcc(quyen.MaloaiACC)).Maquyen);
            Assert.Contains(CO_CAC_QUYEN_DAO.DanhSach_Quyen(), q => q.MaloaiACC == quyen.MaloaiACC && q.Maquyen == quyen.Maquyen);
            Assert.True(CO_CAC_QUYEN_DAO.Check_Cap_BacByMa(quyen.Maquyen));
            Assert.True(CO_CAC_QUYEN_DAO.Check_Cap_BacByMaLoaiAcc(quyen.MaloaiACC));
            // Delete_Cap_Bac takes the right's key first and the account type's key second. Since
            // this row was the only one holding either key, both checks turn false afterwards.
            Assert.True(CO_CAC_QUYEN_DAO.Delete_Cap_Bac(quyen.Maquyen, quyen.MaloaiACC));
            Assert.False(CO_CAC_QUYEN_DAO.Check_Cap_BacByMa(quyen.Maquyen));
            Assert.False(CO_CAC_QUYEN_DAO.Check_Cap_BacByMaLoaiAcc(quyen.MaloaiACC));
        }

        [Fact]
        public void Rights_checks_are_true_where_several_rows_match()
        {
            CO_CAC_QUYEN_DTO quyen = new CO_CAC_QUYEN_DTO { MaloaiACC = Keys.New(), Maquyen = Keys.New() };
            Assert.True(CO_CAC_QUYEN_DAO.Insert_Quyen(quyen));
            // Each extra row shares one key with the first, so both checks below see several
            // matching rows.
            Assert.True(CO_CAC_QUYEN_DAO.Insert_Quyen(new CO_CAC_QUYEN_DTO { MaloaiACC = Keys.New(), Maquyen = quyen.Maquyen }));
            Assert.True(CO_CAC_QUYEN_DAO.Insert_Quyen(new CO_CAC_QUYEN_DTO { MaloaiACC = quyen.MaloaiACC, Maquyen = Keys.New() }));
            Assert.True(CO_CAC_QUYEN_DAO.Check_Cap_BacByMa(quyen.Maquyen));
            Assert.True(CO_CAC_QUYEN_DAO.Check_Cap_BacByMaLoaiAcc(quyen.MaloaiACC));
        }

        [Fact]
        public void System_parameter_upkeep()
        {
            // The value and its type name are both stored as strings. Only the value changes, and
            // the read-back checks that name and type survive the update.
            THAMSO_DTO thamSo = new THAMSO_DTO { MaThamSo = Keys.New(), TenThamSo = "TuoiToiThieu", KieuDuLieuThamSo = "int", GiaTriThamSo = "18" };
            Assert.True(THAMSO_DAO.InsertThamSo(thamSo));
            thamSo.GiaTriThamSo = "20";
            Assert.True(THAMSO_DAO.UpdateThamSo(thamSo));
            THAMSO_DTO read = THAMSO_DAO.SelectThamSoByID(thamSo.MaThamSo);
            Assert.Equal(("TuoiToiThieu", "int", "20"), (read.TenThamSo, read.KieuDuLieuThamSo, read.GiaTriThamSo));
            Assert.Contains(THAMSO_DAO.SelectThamSoAll(), t => t.MaThamSo == thamSo.MaThamSo);
            Assert.Contains(thamSo.MaThamSo, THAMSO_DAO.SelectID_ThamSoAll());
            Assert.True(THAMSO_DAO.CheckThamSoByID(thamSo.MaThamSo));
            // A fresh random key is expected to match no stored parameter.
            Assert.False(THAMSO_DAO.CheckThamSoByID(Keys.New()));
        }
    }
}
