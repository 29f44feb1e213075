/*
 * Covers the DAO classes for employers, employer classes, job postings and their searches, job
 * levels, kinds of work, industries, countries, cities and posts, running them against a live SQL
 * database. Each test creates rows under random keys from Keys.New and, where it searches on text,
 * puts a Guid in that text, so its Single and Empty assertions see only its own rows. Countries
 * and cities are written with raw SQL through Keys.Execute and only read through their DAO
 * classes. Beyond round trips, the tests fix the salary search to inclusive bounds and the
 * post-title lookup to ignore letter case but not accents.
 */
using System;
using System.Linq;
using DTO;
using Xunit;

namespace DAO.Tests
{
    public class TuyenDungTests
    {
        [Fact]
        public void Employer_upkeep_and_lookups()
        {
            // Every key is random, so the lookups below by Macongty, Maaccount or
            // Maloainhatuyendung each find only this company.
            CONG_TY_TUYEN_DUNG_DTO cty = new CONG_TY_TUYEN_DUNG_DTO
            {
                Macongty = Keys.New(), Maaccount = Keys.New(), Maloainhatuyendung = Keys.New(), Quymocongty_min = 10, Quymocongty_max = 50,
                Logo = "logo.png", Sotaikhoan = "0123", Tencongty = "Cong ty A", Tennguoilienhe = "Anh Ba", Tugioithieu = "Phan mem", Website = "a.vn"
            };
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.InsertAccount(cty));
            cty.Tennguoilienhe = "Chi Tu";
            cty.Quymocongty_max = 100;
            // Two fields change, Tennguoilienhe and Quymocongty_max. The read-back expects the new
            // contact name and a range of 10 to 100, with the minimum untouched.
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.UpdateCty(cty));

            CONG_TY_TUYEN_DUNG_DTO read = Assert.Single(CONG_TY_TUYEN_DUNG_DAO.LayDanhSachCtyByMaCty(cty.Macongty));
            Assert.Equal((cty.Maaccount, cty.Maloainhatuyendung, 10, 100, "Chi Tu", "Cong ty A", "a.vn"),
                (read.Maaccount, read.Maloainhatuyendung, read.Quymocongty_min, read.Quymocongty_max, read.Tennguoilienhe, read.Tencongty, read.Website));
            Assert.Contains(CONG_TY_TUYEN_DUNG_DAO.LayDanhSachCty(), c => c.Macongty == cty.Macongty);
            // Maaccount and Maloainhatuyendung were drawn at random, so each lookup returns
            // exactly this company.
            Assert.Equal(cty.Macongty, Assert.Single(CONG_TY_TUYEN_DUNG_DAO.LayDanhSachCtyByMaAcc(cty.Maaccount)).Macongty);
            Assert.Equal(cty.Macongty, Assert.Single(CONG_TY_TUYEN_DUNG_DAO.LayDanhSachCtyByMa_NhaTuyenDung(cty.Maloainhatuyendung)).Macongty);
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.CheckCtyByMaCty(cty.Macongty));
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.CheckCtyByMaAcc(cty.Maaccount));
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.CheckCtyByMa_NhaTuyenDung(cty.Maloainhatuyendung));
            // A fresh random key is expected to match no company.
            Assert.False(CONG_TY_TUYEN_DUNG_DAO.CheckCtyByMaCty(Keys.New()));
        }

        [Fact]
        public void Employer_class_check_is_true_where_several_companies_match()
        {
            int loai = Keys.New();
            // Only the keys and the name are set, leaving the other fields at their defaults. Both
            // companies share loai, so the check below faces two matches.
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.InsertAccount(new CONG_TY_TUYEN_DUNG_DTO { Macongty = Keys.New(), Maaccount = Keys.New(), Maloainhatuyendung = loai, Tencongty = "Cong ty C" }));
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.InsertAccount(new CONG_TY_TUYEN_DUNG_DTO { Macongty = Keys.New(), Maaccount = Keys.New(), Maloainhatuyendung = loai, Tencongty = "Cong ty D" }));
            Assert.True(CONG_TY_TUYEN_DUNG_DAO.CheckCtyByMa_NhaTuyenDung(loai));
        }

        [Fact]
        public void Employer_class_upkeep()
        {
            // SoNgay is an int and SoTien a string; the update changes only SoNgay, from 30 to 60.
            PHAN_LOAI_NHA_TUYEN_DUNG_DTO loai = new PHAN_LOAI_NHA_TUYEN_DUNG_DTO { MaLoaiNhaTuyenDung = Keys.New(), TenLoaiNhaTuyenDung = "Vang", SoNgay = 30, SoTien = "500000" };
            Assert.True(PHAN_LOAI_NHA_TUYEN_DUNG_DAO.InsertPhanLoaiNhaTuyenDung(loai));
            loai.SoNgay = 60;
            Assert.True(PHAN_LOAI_NHA_TUYEN_DUNG_DAO.UpdatePhanLoaiNhaTuyenDung(loai));
            // The lookup returns one DTO, and the tuple checks that the name and SoTien kept their
            // values while SoNgay changed.
            PHAN_LOAI_NHA_TUYEN_DUNG_DTO read = PHAN_LOAI_NHA_TUYEN_DUNG_DAO.SelectPhanLoaiNhaTuyenDungByID(loai.MaLoaiNhaTuyenDung);
            Assert.Equal(("Vang", 60, "500000"), (read.TenLoaiNhaTuyenDung, read.SoNgay, read.SoTien));
            Assert.Contains(PHAN_LOAI_NHA_TUYEN_DUNG_DAO.SelectPhanLoaiNhaTuyenDungAll(), l => l.MaLoaiNhaTuyenDung == loai.MaLoaiNhaTuyenDung);
            Assert.Contains(loai.MaLoaiNhaTuyenDung, PHAN_LOAI_NHA_TUYEN_DUNG_DAO.SelectID_PhanLoaiNhaTuyenDungAll());
            Assert.True(PHAN_LOAI_NHA_TUYEN_DUNG_DAO.CheckPhanLoaiNhaTuyenDungByID(loai.MaLoaiNhaTuyenDung));
            Assert.True(PHAN_LOAI_NHA_TUYEN_DUNG_DAO.DeletePhanLoaiNhaTuyenDungByID(loai.MaLoaiNhaTuyenDung));
            Assert.False(PHAN_LOAI_NHA_TUYEN_DUNG_DAO.CheckPhanLoaiNhaTuyenDungByID(loai.MaLoaiNhaTuyenDung));
        }

        /// <summary>
        /// Each call draws fresh random keys for the posting, company, level, kind of work,
        /// industry and city, so a search by any of them finds one posting. The salary is a string
        /// chosen by the caller, and the posting time includes hours and minutes.
        /// </summary>
        static THONG_TIN_TUYEN_DUNG_DTO NewPosting(string mucLuong)
        {
            return new THONG_TIN_TUYEN_DUNG_DTO
            {
                MaThongTinTuyenDung = Keys.New(), MaCongTy = Keys.New(), MaCapBac = Keys.New(), MaLoaiHinhCV = Keys.New(), MaNganhNghe = Keys.New(), MaThanhPho = Keys.New(),
                ChucDanh = "Lap trinh vien", MoTaCongViec = "Viet phan mem", YeuCauCongViec = "C#", NgonNguLaTiengViet = 1, MucLuong = mucLuong,
                NgayDangTin = new DateTime(2026, 12, 1, 8, 30, 0)
            };
        }

        [Fact]
        public void Job_posting_upkeep()
        {
            THONG_TIN_TUYEN_DUNG_DTO tin = NewPosting("15000000");
            Assert.True(THONG_TIN_TUYEN_DUNG_DAO.InsertThongTinTuyenDung(tin));
            tin.ChucDanh = "Truong nhom";
            Assert.True(THONG_TIN_TUYEN_DUNG_DAO.UpdateThongTinTuyenDung(tin));
            THONG_TIN_TUYEN_DUNG_DTO read = THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByID(tin.MaThongTinTuyenDung);
            // NgayDangTin is compared in full, so the time of day must survive the round trip as
            // well as the date, and the renamed ChucDanh must come back.
            Assert.Equal((tin.MaCongTy, tin.MaLoaiHinhCV, "Truong nhom", "C#", 1, "15000000", tin.NgayDangTin),
                (read.MaCongTy, read.MaLoaiHinhCV, read.ChucDanh, read.YeuCauCongViec, read.NgonNguLaTiengViet, read.MucLuong, read.NgayDangTin));
            Assert.Contains(THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungAll(), t => t.MaThongTinTuyenDung == tin.MaThongTinTuyenDung);
            Assert.Contains(tin.MaThongTinTuyenDung, THONG_TIN_TUYEN_DUNG_DAO.SelectID_ThongTinTuyenDungAll());
            Assert.True(THONG_TIN_TUYEN_DUNG_DAO.CheckThongTinTuyenDungByID(tin.MaThongTinTuyenDung));
            Assert.True(THONG_TIN_TUYEN_DUNG_DAO.DeleteThongTinTuyenDungByID(tin.MaThongTinTuyenDung));
            Assert.False(THONG_TIN_TUYEN_DUNG_DAO.CheckThongTinTuyenDungByID(tin.MaThongTinTuyenDung));
        }

        [Fact]
        public void Job_posting_search_returns_only_the_matching_postings()
        {
            // luong lies between 1,000,000,000 and 1,999,999,999, so the largest salary, luong +
            // 2000, still fits in an int, and all three salaries are ten-digit strings unlikely to
            // be shared with earlier runs.
            int luong = 1000000000 + Random.Shared.Next(0, 1000000000);
            THONG_TIN_TUYEN_DUNG_DTO[] tins = { NewPosting(luong.ToString()), NewPosting((luong + 1000).ToString()), NewPosting((luong + 2000).ToString()) };
            foreach (THONG_TIN_TUYEN_DUNG_DTO tin in tins)
                Assert.True(THONG_TIN_TUYEN_DUNG_DAO.InsertThongTinTuyenDung(tin));

            // tins[1], the middle posting, is searched by its random industry, city and level, and
            // each search must return it alone.
            Assert.Equal(tins[1].MaThongTinTuyenDung, Assert.Single(THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByNganhNghe(tins[1].MaNganhNghe)).MaThongTinTuyenDung);
            Assert.Equal(tins[1].MaThongTinTuyenDung, Assert.Single(THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByThanhPho(tins[1].MaThanhPho)).MaThongTinTuyenDung);
            Assert.Equal(tins[1].MaThongTinTuyenDung, Assert.Single(THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByCapBac(tins[1].MaCapBac)).MaThongTinTuyenDung);

            // Both sides are sorted, so the assertion does not depend on the order in which the
            // search returns rows.
            var inRange = THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByLuong(luong, luong + 1000).Select(t => t.MaThongTinTuyenDung).OrderBy(m => m);
            // With luong = 1,500,000,000, the salaries are 1500000000, 1500001000 and 1500002000.
            // The range from luong to luong + 1000 takes the first two and not the third, so both
            // bounds count as inside.
            Assert.Equal(new[] { tins[0].MaThongTinTuyenDung, tins[1].MaThongTinTuyenDung }.OrderBy(m => m), inRange);
            // From luong + 1 to luong + 999 lies strictly between the first two salaries, so no
            // posting of this test matches.
            Assert.Empty(THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByLuong(luong + 1, luong + 999));
            Assert.Empty(THONG_TIN_TUYEN_DUNG_DAO.SelectThongTinTuyenDungByNganhNghe(Keys.New()));
        }

        [Fact]
        public void Job_level_upkeep()
        {
            // A Guid in Loaicapbac makes the text unique, so the lookup and check by it see only
            // this level. The rename below draws a new Guid for the same reason.
            CAP_BAC_DTO capBac = new CAP_BAC_DTO { Macapbac = Keys.New(), Loaicapbac = "Nhan vien " + Guid.NewGuid() };
            Assert.True(CAP_BAC_DAO.Insert_Bang_Cap(capBac));
            capBac.Loaicapbac = "Quan ly " + Guid.NewGuid();
            Assert.True(CAP_BAC_DAO.Update_Cap_BacByMa(capBac));
            Assert.Equal(capBac.Loaicapbac, Assert.Single(CAP_BAC_DAO.LayDanhSach_Cap_BacByMa(capBac.Macapbac)).Loaicapbac);
            Assert.Equal(capBac.Macapbac, Assert.Single(CAP_BAC_DAO.LayDanhSach_Cap_BacByLoaiCapBac(capBac.Loaicapbac)).Macapbac);
            Assert.Contains(CAP_BAC_DAO.DanhSach_Cap_Bac(), c => c.Macapbac == capBac.Macapbac);
            Assert.True(CAP_BAC_DAO.Check_Cap_BacByMa(capBac.Macapbac));
            Assert.True(CAP_BAC_DAO.Check_Cap_BacByLoaiCapBac(capBac.Loaicapbac));
            // After the delete, the checks by key and by the current Loaicapbac are both false,
            // since this level held both values alone.
            Assert.True(CAP_BAC_DAO.Delete_Cap_BacByMa(capBac.Macapbac));
            Assert.False(CAP_BAC_DAO.Check_Cap_BacByMa(capBac.Macapbac));
            Assert.False(CAP_BAC_DAO.Check_Cap_BacByLoaiCapBac(capBac.Loaicapbac));
        }

        [Fact]
        public void Kind_of_work_upkeep()
        {
            // The name changes once, and the lookup by Ma checks that the new name replaced the
            // old one in this single row.
            LOAI_HINH_CONG_VIEC_DTO loai = new LOAI_HINH_CONG_VIEC_DTO { Ma = Keys.New(), TenLoaiHinhCV = "Toan thoi gian" };
            Assert.True(LOAI_HINH_CONG_VIEC_DAO.InsertLoaiHinhCongViec(loai));
            loai.TenLoaiHinhCV = "Ban thoi gian";
            Assert.True(LOAI_HINH_CONG_VIEC_DAO.UpdateLoaiHinhCongViec(loai));
            Assert.Equal("Ban thoi gian", Assert.Single(LOAI_HINH_CONG_VIEC_DAO.SelectLoaiHinhCongViecByMa(loai.Ma)).TenLoaiHinhCV);
            Assert.Contains(LOAI_HINH_CONG_VIEC_DAO.SelectLoaiHinhCongViecAll(), l => l.Ma == loai.Ma);
            Assert.Contains(loai.Ma, LOAI_HINH_CONG_VIEC_DAO.SelectID_LoaiHinhCongViecAll());
            Assert.True(LOAI_HINH_CONG_VIEC_DAO.CheckLoaiHinhCongViecByID(loai.Ma));
            Assert.True(LOAI_HINH_CONG_VIEC_DAO.DeleteLoaiHinhCongViecByMa(loai.Ma));
            Assert.False(LOAI_HINH_CONG_VIEC_DAO.CheckLoaiHinhCongViecByID(loai.Ma));
        }

        [Fact]
        public void Industry_upkeep()
        {
            // Same insert, rename, read, delete sequence as the other lookup tables, keyed by a
            // random Ma.
            NGANH_NGHE_DTO nganh = new NGANH_NGHE_DTO { Ma = Keys.New(), TenNganhNghe = "Ke toan" };
            Assert.True(NGANH_NGHE_DAO.InsertNganhNghe(nganh));
            nganh.TenNganhNghe = "Kiem toan";
            Assert.True(NGANH_NGHE_DAO.UpdateNganhNghe(nganh));
            Assert.Equal("Kiem toan", Assert.Single(NGANH_NGHE_DAO.SelectNganhNgheByMa(nganh.Ma)).TenNganhNghe);
            Assert.Contains(NGANH_NGHE_DAO.SelectNganhNgheAll(), n => n.Ma == nganh.Ma);
            Assert.Contains(nganh.Ma, NGANH_NGHE_DAO.SelectID_NganhNgheAll());
            Assert.True(NGANH_NGHE_DAO.CheckNganhNgheByID(nganh.Ma));
            Assert.True(NGANH_NGHE_DAO.DeleteNganhNgheByMa(nganh.Ma));
            Assert.False(NGANH_NGHE_DAO.CheckNganhNgheByID(nganh.Ma));
        }

        [Fact]
        public void Countries_are_read()
        {
            int ma = Keys.New();
            // The country row is written with raw SQL through Keys.Execute, with the random key
            // placed in the statement as an integer, and is then read only through QUOC_GIA_DAO.
            Keys.Execute($"INSERT INTO QUOC_GIA (MAQUOCGIA, TENQUOCGIA) VALUES ({ma}, 'Viet Nam')");
            // SelectQuocGiaByID returns one DTO, so its name is read directly.
            Assert.Equal("Viet Nam", QUOC_GIA_DAO.SelectQuocGiaByID(ma).TenQuocGia);
            Assert.Contains(QUOC_GIA_DAO.SelectQuocGiaAll(), q => q.MaQuocGia == ma && q.TenQuocGia == "Viet Nam");
            Assert.True(QUOC_GIA_DAO.CheckQuocGiaByID(ma));
            Assert.False(QUOC_GIA_DAO.CheckQuocGiaByID(Keys.New()));
        }

        [Fact]
        public void Cities_are_read()
        {
            int ma = Keys.New(), maQuocGia = Keys.New();
            // The city row is written the same way, with its own random key and a random
            // MAQUOCGIA, and the read-back checks that both MaQuocGia and TenThanhPho come back as
            // written.
            Keys.Execute($"INSERT INTO THANHPHO_VUNG_MIEN (MATHANHPHO, MAQUOCGIA, TENTHANHPHO) VALUES ({ma}, {maQuocGia}, 'Da Nang')");
            THANHPHO_VUNG_MIEN_DTO read = THANHPHO_VUNG_MIEN_DAO.SelectThanhPhoVungMienByID(ma);
            Assert.Equal((maQuocGia, "Da Nang"), (read.MaQuocGia, read.TenThanhPho));
            Assert.Contains(THANHPHO_VUNG_MIEN_DAO.SelectThanhPhoVungMienAll(), t => t.MaThanhPho == ma);
            Assert.True(THANHPHO_VUNG_MIEN_DAO.CheckThanhPhoVungMienByID(ma));
            Assert.False(THANHPHO_VUNG_MIEN_DAO.CheckThanhPhoVungMienByID(Keys.New()));
        }

        [Fact]
        public void Post_upkeep_and_lookups()
        {
            // Solanbaocaosaipham gets a random value so the lookup by it can demand a single row,
            // and the title carries a Guid for the same reason.
            BAI_POST_DTO post = new BAI_POST_DTO { Mabaipost = Keys.New(), Maaccount = Keys.New(), Tenbaipost = "Tuyen dung " + Guid.NewGuid(), Noidung = "Noi dung", Solanbaocaosaipham = Keys.New() };
            Assert.True(BAI_POST_DAO.Insert_Bai_Post(post));
            post.Noidung = "Noi dung moi";
            Assert.True(BAI_POST_DAO.Update_Bai_PostByMa(post));
            // Only Noidung changed, and the lookup by Mabaipost must show the new text in its one
            // row.
            Assert.Equal("Noi dung moi", Assert.Single(BAI_POST_DAO.LayDanhSachBai_PostByMaBaiPost(post.Mabaipost)).Noidung);
            Assert.Equal(post.Mabaipost, Assert.Single(BAI_POST_DAO.LayDanhSachBai_PostByMaAcc(post.Maaccount)).Mabaipost);
            Assert.Equal(post.Mabaipost, Assert.Single(BAI_POST_DAO.LayDanhSachBai_PostBySoLanBaoCaoSaiPham(post.Solanbaocaosaipham)).Mabaipost);
            Assert.Equal(post.Mabaipost, Assert.Single(BAI_POST_DAO.LayDanhSachBai_PostByTenBaiPost(post.Tenbaipost)).Mabaipost);
            Assert.Contains(BAI_POST_DAO.DanhSachBai_Post(), p => p.Mabaipost == post.Mabaipost);
            Assert.True(BAI_POST_DAO.CheckBai_PostByMaAcc(post.Maaccount));
            Assert.True(BAI_POST_DAO.CheckhBai_PostBySoLanBaoCaoSaiPham(post.Solanbaocaosaipham));
            Assert.True(BAI_POST_DAO.CheckBai_PostByTenBaiPost(post.Tenbaipost));
            // After the delete, the check by Mabaipost must return false.
            Assert.True(BAI_POST_DAO.Delete_Bai_PostByMa(post.Mabaipost));
            Assert.False(BAI_POST_DAO.CheckBai_PostByMaBaiPost(post.Mabaipost));
        }

        [Fact]
        public void Post_checks_are_true_where_several_posts_match()
        {
            BAI_POST_DTO first = new BAI_POST_DTO { Mabaipost = Keys.New(), Maaccount = Keys.New(), Tenbaipost = "Tuyen dung " + Guid.NewGuid(), Noidung = "Mot", Solanbaocaosaipham = Keys.New() };
            // second copies Maaccount, Tenbaipost and Solanbaocaosaipham from first, so each of
            // the three checks faces two matching posts.
            BAI_POST_DTO second = new BAI_POST_DTO { Mabaipost = Keys.New(), Maaccount = first.Maaccount, Tenbaipost = first.Tenbaipost, Noidung = "Hai", Solanbaocaosaipham = first.Solanbaocaosaipham };
            Assert.True(BAI_POST_DAO.Insert_Bai_Post(first));
            Assert.True(BAI_POST_DAO.Insert_Bai_Post(second));
            Assert.True(BAI_POST_DAO.CheckBai_PostByMaAcc(first.Maaccount));
            Assert.True(BAI_POST_DAO.CheckhBai_PostBySoLanBaoCaoSaiPham(first.Solanbaocaosaipham));
            Assert.True(BAI_POST_DAO.CheckBai_PostByTenBaiPost(first.Tenbaipost));
        }

        [Fact]
        public void Post_title_lookup_tells_accents_apart()
        {
            // The Guid suffix keeps both titles unique to this run while leaving their leading
            // words unchanged.
            string run = " " + Guid.NewGuid();
            BAI_POST_DTO sewing = new BAI_POST_DTO { Mabaipost = Keys.New(), Maaccount = Keys.New(), Tenbaipost = "Tuyển thợ may" + run, Noidung = "", Solanbaocaosaipham = 0 };
            // The two titles differ only by an accent on one letter; both are inserted so the
            // lookup has a near match to reject.
            BAI_POST_DTO machines = new BAI_POST_DTO { Mabaipost = Keys.New(), Maaccount = Keys.New(), Tenbaipost = "Tuyển thợ máy" + run, Noidung = "", Solanbaocaosaipham = 0 };
            Assert.True(BAI_POST_DAO.Insert_Bai_Post(sewing));
            Assert.True(BAI_POST_DAO.Insert_Bai_Post(machines));
            // Only the first post matches its own title, so the lookup tells titles apart by
            // accent.
            Assert.Equal(sewing.Mabaipost, Assert.Single(BAI_POST_DAO.LayDanhSachBai_PostByTenBaiPost(sewing.Tenbaipost)).Mabaipost);
            Assert.True(BAI_POST_DAO.CheckBai_PostByTenBaiPost(sewing.Tenbaipost));
            // The upper-cased title still finds the first post and only that one, so the lookup
            // ignores letter case while still telling accents apart.
            Assert.Equal(sewing.Mabaipost, Assert.Single(BAI_POST_DAO.LayDanhSachBai_PostByTenBaiPost(sewing.Tenbaipost.ToUpper())).Mabaipost);
        }
    }
}
