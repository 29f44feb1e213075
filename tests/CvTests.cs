/*
 * Covers the DAO classes for job seekers, uploaded CVs, applications made with an online or an
 * uploaded CV, skills and their kinds, foreign languages, work history, education and degrees,
 * writing rows to a live SQL database and reading them back. Most tests follow one order: insert,
 * change one field, update, read the row back and compare its fields, find it in the full list and
 * the key list, confirm the existence check, delete, and confirm the check turns false. Keys come
 * from Keys.New, and text that a test searches on carries a Guid, so single-row assertions hold
 * even with rows left by other tests or earlier runs. The application tests also fix how their
 * two-part keys behave on delete and how checks treat several matching rows.
 */
using System;
using DTO;
using Xunit;

namespace DAO.Tests
{
    public class CvTests
    {
        [Fact]
        public void Job_seeker_upkeep()
        {
            // Every key, including QuocTich and MaAccount, is random, and NgaySinh has no time
            // part, so the equality below requires the birth date to come back exactly as stored.
            JOBSEEKER_DTO js = new JOBSEEKER_DTO
            {
                Ma = Keys.New(), QuocTich = Keys.New(), HoVaTenLot = "Nguyen Van", Ten = "An", NgaySinh = new DateTime(1995, 4, 30), GioiTinh = "Nam",
                Email = "an@example.com", HinhAnhCaNhan = "an.png", DiaChi = "Ha Noi", DienThoai_1 = "0901", DienThoai_2 = "0902", TinhTrangHonNhan = "Doc than", MaAccount = Keys.New()
            };
            Assert.True(JOBSEEKER_DAO.InsertJobSeeker(js));
            js.Email = "an.nguyen@example.com";
            // Only Email changes before the update, so the read-back can tell a changed field from
            // the ones that must stay put.
            Assert.True(JOBSEEKER_DAO.UpdateJobSeeker(js));
            JOBSEEKER_DTO read = Assert.Single(JOBSEEKER_DAO.SelectJobSeekerByMa(js.Ma));
            // The tuple checks that Email took the new value while QuocTich, both name parts,
            // NgaySinh, DienThoai_2 and MaAccount kept theirs.
            Assert.Equal((js.QuocTich, "Nguyen Van", "An", js.NgaySinh, "an.nguyen@example.com", "0902", js.MaAccount),
                (read.QuocTich, read.HoVaTenLot, read.Ten, read.NgaySinh, read.Email, read.DienThoai_2, read.MaAccount));
            Assert.Contains(JOBSEEKER_DAO.SelectJobSeekerAll(), j => j.Ma == js.Ma);
            Assert.Contains(js.Ma, JOBSEEKER_DAO.SelectID_JobSeekerAll());
            Assert.True(JOBSEEKER_DAO.CheckJobSeekerByID(js.Ma));
            // The delete must return true, and the existence check that follows must then be false
            // for the same key.
            Assert.True(JOBSEEKER_DAO.DeleteJobSeekerByMa(js.Ma));
            Assert.False(JOBSEEKER_DAO.CheckJobSeekerByID(js.Ma));
        }

        [Fact]
        public void Uploaded_cv_upkeep()
        {
            // MaJobSeeker is a random key, and the test expects the insert to succeed with it.
            CV_UPLOAD_DTO cv = new CV_UPLOAD_DTO { Ma = Keys.New(), MaJobSeeker = Keys.New(), TenFile = "cv.pdf" };
            Assert.True(CV_UPLOAD_DAO.InsertCV_Upload(cv));
            cv.TenFile = "cv_moi.pdf";
            Assert.True(CV_UPLOAD_DAO.UpdateCV_Upload(cv));
            // Single confirms the key still maps to one row after the rename, and the tuple
            // confirms MaJobSeeker did not change along with TenFile.
            CV_UPLOAD_DTO read = Assert.Single(CV_UPLOAD_DAO.SelectCV_UploadByMa(cv.Ma));
            Assert.Equal((cv.MaJobSeeker, "cv_moi.pdf"), (read.MaJobSeeker, read.TenFile));
            Assert.Contains(CV_UPLOAD_DAO.SelectCV_UploadAll(), c => c.Ma == cv.Ma);
            Assert.Contains(cv.Ma, CV_UPLOAD_DAO.SelectID_CV_UploadAll());
            Assert.True(CV_UPLOAD_DAO.CheckCV_UploadByID(cv.Ma));
            Assert.True(CV_UPLOAD_DAO.DeleteCV_UploadByMa(cv.Ma));
            Assert.False(CV_UPLOAD_DAO.CheckCV_UploadByID(cv.Ma));
        }

        [Fact]
        public void Applications_with_an_online_cv()
        {
            // The Guid tag makes Vitrimongmuon and Mucluongmongmuon unique to this run, so lookups
            // and checks on those text fields see only this application.
            string tag = Guid.NewGuid().ToString();
            APPLY_CV_DTO apply = new APPLY_CV_DTO { MaCV = Keys.New(), Mathongtintuyendung = Keys.New(), Duocduyet = 0, Mucluongmongmuon = "Luong " + tag, Muctieucongviec = "Phat trien", Vitrimongmuon = "Vi tri " + tag };
            // other shares MaCV with apply but has its own Mathongtintuyendung, so two rows with
            // the same MaCV must be able to coexist.
            APPLY_CV_DTO other = new APPLY_CV_DTO { MaCV = apply.MaCV, Mathongtintuyendung = Keys.New(), Duocduyet = 0, Mucluongmongmuon = "10", Muctieucongviec = "", Vitrimongmuon = "" };
            Assert.True(APPLY_CV_DAO.Insert_Apply_CV(apply));
            Assert.True(APPLY_CV_DAO.Insert_Apply_CV(other));
            apply.Duocduyet = 1;
            // Only Duocduyet changes, from 0 to 1. The lookup by Mathongtintuyendung below, which
            // only this row matches, shows the update reached it.
            Assert.True(APPLY_CV_DAO.Update_Apply_CVByMa(apply));

            Assert.Equal(1, Assert.Single(APPLY_CV_DAO.LayDanhSachApply_CVByMaThongTinTuyenDung(apply.Mathongtintuyendung)).Duocduyet);
            // Two rows carry this MaCV, apply and other, so the MaCV lookup must return both.
            Assert.Equal(2, APPLY_CV_DAO.LayDanhSachApply_CVByMaCV(apply.MaCV).Count);
            Assert.Equal(apply.Mathongtintuyendung, Assert.Single(APPLY_CV_DAO.LayDanhSachApply_CVByViTriMongMuon(apply.Vitrimongmuon)).Mathongtintuyendung);
            Assert.Equal(apply.Mathongtintuyendung, Assert.Single(APPLY_CV_DAO.LayDanhSachApply_CVByMucLuongMongMuon(apply.Mucluongmongmuon)).Mathongtintuyendung);
            // Contains rather than Single, because any approved row from other tests also has
            // Duocduyet 1.
            Assert.Contains(APPLY_CV_DAO.LayDanhSachApply_CVByDuocDuyet(1), a => a.MaCV == apply.MaCV && a.Mathongtintuyendung == apply.Mathongtintuyendung);
            Assert.Contains(APPLY_CV_DAO.LayDanhSachApply_CV(), a => a.MaCV == apply.MaCV);
            Assert.True(APPLY_CV_DAO.CheckApply_CVByMaThongTinTuyenDung(apply.Mathongtintuyendung));
            Assert.True(APPLY_CV_DAO.CheckApply_CVByViTriMongMuon(apply.Vitrimongmuon));
            Assert.True(APPLY_CV_DAO.CheckApply_CVByMucLuongMongMuon(apply.Mucluongmongmuon));

            // The delete takes both keys and must remove only the matching row. other, which
            // shares MaCV, is still found afterwards, so the MaCV check stays true.
            Assert.True(APPLY_CV_DAO.DeleteApply_CVByMa(apply.MaCV, apply.Mathongtintuyendung));
            Assert.Equal(other.Mathongtintuyendung, Assert.Single(APPLY_CV_DAO.LayDanhSachApply_CVByMaCV(apply.MaCV)).Mathongtintuyendung);
            Assert.True(APPLY_CV_DAO.CheckApply_CVByMaCV(apply.MaCV));
        }

        [Fact]
        public void Online_cv_application_checks_are_true_where_several_match()
        {
            string tag = Guid.NewGuid().ToString();
            // Builds three approved rows. The second shares the posting key and both tagged text
            // fields with the first, and the third shares MaCV. Every check below therefore sees
            // at least two matches, and the test expects true rather than requiring exactly one.
            APPLY_CV_DTO apply = new APPLY_CV_DTO { MaCV = Keys.New(), Mathongtintuyendung = Keys.New(), Duocduyet = 1, Mucluongmongmuon = "Luong " + tag, Muctieucongviec = "", Vitrimongmuon = "Vi tri " + tag };
            Assert.True(APPLY_CV_DAO.Insert_Apply_CV(apply));
            Assert.True(APPLY_CV_DAO.Insert_Apply_CV(new APPLY_CV_DTO { MaCV = Keys.New(), Mathongtintuyendung = apply.Mathongtintuyendung, Duocduyet = 1, Mucluongmongmuon = apply.Mucluongmongmuon, Muctieucongviec = "", Vitrimongmuon = apply.Vitrimongmuon }));
            Assert.True(APPLY_CV_DAO.Insert_Apply_CV(new APPLY_CV_DTO { MaCV = apply.MaCV, Mathongtintuyendung = Keys.New(), Duocduyet = 1, Mucluongmongmuon = "", Muctieucongviec = "", Vitrimongmuon = "" }));
            Assert.True(APPLY_CV_DAO.CheckApply_CVByMaThongTinTuyenDung(apply.Mathongtintuyendung));
            Assert.True(APPLY_CV_DAO.CheckApply_CVByMaCV(apply.MaCV));
            // At least three rows now have Duocduyet 1, so this check must be true whatever else
            // the table holds.
            Assert.True(APPLY_CV_DAO.CheckApply_CVByDuocDuyet(1));
            Assert.True(APPLY_CV_DAO.CheckApply_CVByViTriMongMuon(apply.Vitrimongmuon));
            Assert.True(APPLY_CV_DAO.CheckApply_CVByMucLuongMongMuon(apply.Mucluongmongmuon));
        }

        [Fact]
        public void Applications_with_an_uploaded_cv()
        {
            // The application starts unapproved with Duocduyet 0, so reading 1 after the update
            // shows the update took effect.
            APPLY_CV_UPLOAD_DTO apply = new APPLY_CV_UPLOAD_DTO { MaCVUpload = Keys.New(), Mathongtintuyendung = Keys.New(), Duocduyet = 0 };
            Assert.True(APPLY_CV_UPLOAD_DAO.Insert_Apply_CV_UpLoad(apply));
            apply.Duocduyet = 1;
            Assert.True(APPLY_CV_UPLOAD_DAO.Update_Apply_CV_UpLoadByMa(apply));
            // Both keys are random, so a lookup by either one returns just this row with its new
            // Duocduyet.
            Assert.Equal(1, Assert.Single(APPLY_CV_UPLOAD_DAO.LayDanhSachApply_CV_UpLoadByMaCV(apply.MaCVUpload)).Duocduyet);
            Assert.Equal(apply.MaCVUpload, Assert.Single(APPLY_CV_UPLOAD_DAO.LayDanhSachApply_CV_UpLoadByMaThongTinTuyenDung(apply.Mathongtintuyendung)).MaCVUpload);
            // Contains is used because approved rows from other tests also match Duocduyet 1.
            Assert.Contains(APPLY_CV_UPLOAD_DAO.LayDanhSachApply_CV_UpLoadByDuocDuyet(1), a => a.MaCVUpload == apply.MaCVUpload);
            Assert.Contains(APPLY_CV_UPLOAD_DAO.LayDanhSachApply_CV_UpLoad(), a => a.MaCVUpload == apply.MaCVUpload);
            Assert.True(APPLY_CV_UPLOAD_DAO.CheckApply_CV_UpLoadByMaCV(apply.MaCVUpload));
            Assert.True(APPLY_CV_UPLOAD_DAO.CheckApply_CV_UpLoadByMaThongTinTuyenDung(apply.Mathongtintuyendung));
            // The delete takes MaCVUpload and the posting key. This was the only row with that
            // MaCVUpload, so the check by it is false afterwards.
            Assert.True(APPLY_CV_UPLOAD_DAO.DeleteApply_CVByMa(apply.MaCVUpload, apply.Mathongtintuyendung));
            Assert.False(APPLY_CV_UPLOAD_DAO.CheckApply_CV_UpLoadByMaCV(apply.MaCVUpload));
        }

        [Fact]
        public void Uploaded_cv_application_checks_are_true_where_several_match()
        {
            APPLY_CV_UPLOAD_DTO apply = new APPLY_CV_UPLOAD_DTO { MaCVUpload = Keys.New(), Mathongtintuyendung = Keys.New(), Duocduyet = 1 };
            Assert.True(APPLY_CV_UPLOAD_DAO.Insert_Apply_CV_UpLoad(apply));
            // The second row shares the posting key and the third shares MaCVUpload, so both key
            // checks face several matching rows.
            Assert.True(APPLY_CV_UPLOAD_DAO.Insert_Apply_CV_UpLoad(new APPLY_CV_UPLOAD_DTO { MaCVUpload = Keys.New(), Mathongtintuyendung = apply.Mathongtintuyendung, Duocduyet = 1 }));
            Assert.True(APPLY_CV_UPLOAD_DAO.Insert_Apply_CV_UpLoad(new APPLY_CV_UPLOAD_DTO { MaCVUpload = apply.MaCVUpload, Mathongtintuyendung = Keys.New(), Duocduyet = 1 }));
            Assert.True(APPLY_CV_UPLOAD_DAO.CheckApply_CV_UpLoadByMaThongTinTuyenDung(apply.Mathongtintuyendung));
            Assert.True(APPLY_CV_UPLOAD_DAO.CheckApply_CV_UpLoadByMaCV(apply.MaCVUpload));
            Assert.True(APPLY_CV_UPLOAD_DAO.CheckApply_CV_UpLoadByDuocDuyet(1));
        }

        [Fact]
        public void Skill_upkeep()
        {
            // MaTrinhDo is a fixed small number, while the other keys are random. It is read back
            // unchanged along with MaLoaiKiNang, TenKyNang and MaCV.
            KY_NANG_DTO kyNang = new KY_NANG_DTO { Ma = Keys.New(), MaTrinhDo = 3, MaLoaiKiNang = Keys.New(), TenKyNang = "SQL", MoTaTinhNang = "Truy van", MaCV = Keys.New() };
            Assert.True(KY_NANG_DAO.InsertKyNang(kyNang));
            kyNang.MoTaTinhNang = "Thu tuc luu tru";
            Assert.True(KY_NANG_DAO.UpdateKyNang(kyNang));
            KY_NANG_DTO read = Assert.Single(KY_NANG_DAO.SelectKyNangByMa(kyNang.Ma));
            // Only MoTaTinhNang changed, and the tuple checks it alongside the fields that must
            // keep their values.
            Assert.Equal((3, kyNang.MaLoaiKiNang, "SQL", "Thu tuc luu tru", kyNang.MaCV), (read.MaTrinhDo, read.MaLoaiKiNang, read.TenKyNang, read.MoTaTinhNang, read.MaCV));
            Assert.Contains(KY_NANG_DAO.SelectKyNangAll(), k => k.Ma == kyNang.Ma);
            Assert.Contains(kyNang.Ma, KY_NANG_DAO.SelectID_KyNangAll());
            Assert.True(KY_NANG_DAO.CheckKyNangByID(kyNang.Ma));
            Assert.True(KY_NANG_DAO.DeleteKyNangByMa(kyNang.Ma));
            Assert.False(KY_NANG_DAO.CheckKyNangByID(kyNang.Ma));
        }

        [Fact]
        public void Kind_of_skill_is_saved_and_its_name_read_back()
        {
            LOAI_KY_NANG_DTO loai = new LOAI_KY_NANG_DTO { Ma = Keys.New(), TenLoaiKyNang = "Ky nang mem" };
            Assert.True(LOAI_KY_NANG_DAO.InsertLoaiKyNang(loai));
            // The name is read back right after the insert as well as after the update, so both
            // the insert and the update write TenLoaiKyNang.
            Assert.Equal("Ky nang mem", Assert.Single(LOAI_KY_NANG_DAO.SelectLoaiKyNangByMa(loai.Ma)).TenLoaiKyNang);
            loai.TenLoaiKyNang = "Ky nang cung";
            Assert.True(LOAI_KY_NANG_DAO.UpdateLoaiKyNang(loai));
            // The updated name must also appear in the full list for this key, not only in the
            // lookup by key.
            Assert.Contains(LOAI_KY_NANG_DAO.SelectLoaiKyNangAll(), l => l.Ma == loai.Ma && l.TenLoaiKyNang == "Ky nang cung");
            Assert.Contains(loai.Ma, LOAI_KY_NANG_DAO.SelectID_LoaiKyNangAll());
            Assert.True(LOAI_KY_NANG_DAO.CheckLoaiKyNangByID(loai.Ma));
            Assert.True(LOAI_KY_NANG_DAO.DeleteLoaiKyNangByMa(loai.Ma));
            Assert.False(LOAI_KY_NANG_DAO.CheckLoaiKyNangByID(loai.Ma));
        }

        [Fact]
        public void Foreign_language_upkeep()
        {
            NGOAI_NGU_DTO nn = new NGOAI_NGU_DTO { Ma = Keys.New(), MaLoaiNgonNguThongDung = Keys.New(), MieuTaTrinhDo = "IELTS 6.5", MaCV = Keys.New() };
            Assert.True(NGOAI_NGU_DAO.InsertNgoaiNgu(nn));
            nn.MieuTaTrinhDo = "IELTS 7.0";
            Assert.True(NGOAI_NGU_DAO.UpdateNgoaiNgu(nn));
            // MieuTaTrinhDo is the only field changed, and the tuple checks that
            // MaLoaiNgonNguThongDung and MaCV survive the update.
            NGOAI_NGU_DTO read = Assert.Single(NGOAI_NGU_DAO.SelectNgoaiNguByMa(nn.Ma));
            Assert.Equal((nn.MaLoaiNgonNguThongDung, "IELTS 7.0", nn.MaCV), (read.MaLoaiNgonNguThongDung, read.MieuTaTrinhDo, read.MaCV));
            Assert.Contains(NGOAI_NGU_DAO.SelectNgoaiNguAll(), n => n.Ma == nn.Ma);
            Assert.Contains(nn.Ma, NGOAI_NGU_DAO.SelectID_NgoaiNguAll());
            Assert.True(NGOAI_NGU_DAO.CheckNgoaiNguByID(nn.Ma));
            Assert.True(NGOAI_NGU_DAO.DeleteNgoaiNguByMa(nn.Ma));
            Assert.False(NGOAI_NGU_DAO.CheckNgoaiNguByID(nn.Ma));
        }

        [Fact]
        public void Common_foreign_language_upkeep()
        {
            LOAI_NGOAI_NGU_THONG_DUNG_DTO loai = new LOAI_NGOAI_NGU_THONG_DUNG_DTO { Ma = Keys.New(), TenLoaiNgonNguThongDung = "Tieng Anh" };
            Assert.True(LOAI_NGOAI_NGU_THONG_DUNG_DAO.InsertLoaiNgoaiNguThongDung(loai));
            loai.TenLoaiNgonNguThongDung = "Tieng Nhat";
            Assert.True(LOAI_NGOAI_NGU_THONG_DUNG_DAO.UpdateLoaiNgoaiNguThongDung(loai));
            // The lookup by key returns a list, so Single both requires one row and yields it for
            // the name check.
            Assert.Equal("Tieng Nhat", Assert.Single(LOAI_NGOAI_NGU_THONG_DUNG_DAO.SelectLoaiNgoaiNguThongDungByMa(loai.Ma)).TenLoaiNgonNguThongDung);
            Assert.Contains(LOAI_NGOAI_NGU_THONG_DUNG_DAO.SelectLoaiNgoaiNguThongDungAll(), l => l.Ma == loai.Ma);
            Assert.Contains(loai.Ma, LOAI_NGOAI_NGU_THONG_DUNG_DAO.SelectID_LoaiNgoaiNguThongDungAll());
            Assert.True(LOAI_NGOAI_NGU_THONG_DUNG_DAO.CheckLoaiNgoaiNguThongDungByID(loai.Ma));
            Assert.True(LOAI_NGOAI_NGU_THONG_DUNG_DAO.DeleteLoaiNgoaiNguThongDungByMa(loai.Ma));
            Assert.False(LOAI_NGOAI_NGU_THONG_DUNG_DAO.CheckLoaiNgoaiNguThongDungByID(loai.Ma));
        }

        [Fact]
        public void Work_history_upkeep()
        {
            // Carries a start and an end date, both without a time part, so both must come back
            // exactly equal in the comparison below.
            QUA_TRINH_LAM_VIEC_DTO qt = new QUA_TRINH_LAM_VIEC_DTO
            {
                MaQuaTrinh = Keys.New(), MaThanhPho = Keys.New(), MaCapBac = Keys.New(), MaNganhNghe = Keys.New(), MaCV = Keys.New(), ChucDanh = "Ke toan vien",
                TenCongTy = "Cong ty B", NgayBatDau = new DateTime(2019, 1, 2), NgayKetThuc = new DateTime(2022, 6, 30), NhiemVuChinh_ThanhTichNoiBac = "Bao cao thue"
            };
            Assert.True(QUA_TRINH_LAM_VIEC_DAO.InsertQuaTrinhLamViec(qt));
            qt.ChucDanh = "Ke toan truong";
            Assert.True(QUA_TRINH_LAM_VIEC_DAO.UpdateQuaTrinhLamViec(qt));
            // SelectQuaTrinhLamViecByID returns a single DTO, so its fields are read directly
            // without Assert.Single.
            QUA_TRINH_LAM_VIEC_DTO read = QUA_TRINH_LAM_VIEC_DAO.SelectQuaTrinhLamViecByID(qt.MaQuaTrinh);
            // Only ChucDanh changed. The remaining fields, including both dates and the company
            // name, must keep their stored values.
            Assert.Equal((qt.MaThanhPho, qt.MaCV, "Ke toan truong", "Cong ty B", qt.NgayBatDau, qt.NgayKetThuc, "Bao cao thue"),
                (read.MaThanhPho, read.MaCV, read.ChucDanh, read.TenCongTy, read.NgayBatDau, read.NgayKetThuc, read.NhiemVuChinh_ThanhTichNoiBac));
            Assert.Contains(QUA_TRINH_LAM_VIEC_DAO.SelectQuaTrinhLamViecAll(), q => q.MaQuaTrinh == qt.MaQuaTrinh);
            Assert.Contains(qt.MaQuaTrinh, QUA_TRINH_LAM_VIEC_DAO.SelectID_QuaTrinhLamViecAll());
            Assert.True(QUA_TRINH_LAM_VIEC_DAO.CheckQuaTrinhLamViecByID(qt.MaQuaTrinh));
            Assert.True(QUA_TRINH_LAM_VIEC_DAO.DeleteQuaTrinhLamViecByID(qt.MaQuaTrinh));
            Assert.False(QUA_TRINH_LAM_VIEC_DAO.CheckQuaTrinhLamViecByID(qt.MaQuaTrinh));
        }

        [Fact]
        public void Education_upkeep()
        {
            // MaBangCap and MaQuocGia are random keys, and the test expects the insert to succeed
            // with them.
            TRINH_DO_HOC_VAN_DTO hv = new TRINH_DO_HOC_VAN_DTO
            {
                MaHocVan = Keys.New(), MaCV = Keys.New(), MaBangCap = Keys.New(), MaQuocGia = Keys.New(), ChuyenNganh = "Tin hoc",
                NgayBatDau = new DateTime(2013, 9, 5), NgayKetThuc = new DateTime(2017, 7, 1), ThongTinLienQuan = "Tot nghiep loai gioi"
            };
            Assert.True(TRINH_DO_HOC_VAN_DAO.InsertTrinhDoHocVan(hv));
            hv.ChuyenNganh = "Khoa hoc may tinh";
            Assert.True(TRINH_DO_HOC_VAN_DAO.UpdateTrinhDoHocVan(hv));
            // Like the work history lookup, SelectTrinhDoHocVanByID returns one DTO rather than a
            // list.
            TRINH_DO_HOC_VAN_DTO read = TRINH_DO_HOC_VAN_DAO.SelectTrinhDoHocVanByID(hv.MaHocVan);
            Assert.Equal((hv.MaBangCap, hv.MaQuocGia, "Khoa hoc may tinh", hv.NgayBatDau, hv.NgayKetThuc, "Tot nghiep loai gioi"),
                (read.MaBangCap, read.MaQuocGia, read.ChuyenNganh, read.NgayBatDau, read.NgayKetThuc, read.ThongTinLienQuan));
            Assert.Contains(TRINH_DO_HOC_VAN_DAO.SelectTrinhDoHocVanAll(), t => t.MaHocVan == hv.MaHocVan);
            Assert.Contains(hv.MaHocVan, TRINH_DO_HOC_VAN_DAO.SelectIDTrinhDoHocVanAll());
            Assert.True(TRINH_DO_HOC_VAN_DAO.CheckTrinhDoHocVanByID(hv.MaHocVan));
            Assert.True(TRINH_DO_HOC_VAN_DAO.DeleteTrinhDoHocVanByID(hv.MaHocVan));
            Assert.False(TRINH_DO_HOC_VAN_DAO.CheckTrinhDoHocVanByID(hv.MaHocVan));
        }

        [Fact]
        public void Degree_upkeep()
        {
            // A Guid in Tenbangcap makes the name unique, so the lookup and check by name see only
            // this degree.
            BANG_CAP_CHUYEN_MON_DTO bang = new BANG_CAP_CHUYEN_MON_DTO { Mabangcap = Keys.New(), Tenbangcap = "Cu nhan " + Guid.NewGuid() };
            Assert.True(BANG_CAP_CHUYEN_MON_DAO.Insert_Bang_Cap(bang));
            bang.Tenbangcap = "Thac si " + Guid.NewGuid();
            // The rename gets a fresh Guid as well, so the lookup by the new name below can demand
            // a single row.
            Assert.True(BANG_CAP_CHUYEN_MON_DAO.Update_Bai_PostByMa(bang));
            Assert.Equal(bang.Tenbangcap, Assert.Single(BANG_CAP_CHUYEN_MON_DAO.LayDanhSachBang_CapByMa(bang.Mabangcap)).Tenbangcap);
            // Finding this row by its new name, with its own Mabangcap, shows the update rewrote
            // the name in place rather than adding a row.
            Assert.Equal(bang.Mabangcap, Assert.Single(BANG_CAP_CHUYEN_MON_DAO.LayDanhSachBang_CapByTenBangCap(bang.Tenbangcap)).Mabangcap);
            Assert.Contains(BANG_CAP_CHUYEN_MON_DAO.DanhSachBang_Cap(), b => b.Mabangcap == bang.Mabangcap);
            Assert.True(BANG_CAP_CHUYEN_MON_DAO.CheckhBang_CapByMa(bang.Mabangcap));
            Assert.True(BANG_CAP_CHUYEN_MON_DAO.CheckSachBang_CapByTenBangCap(bang.Tenbangcap));
            // After the delete by Mabangcap, the check by the same key must return false.
            Assert.True(BANG_CAP_CHUYEN_MON_DAO.Delete_Bai_PostByMa(bang.Mabangcap));
            Assert.False(BANG_CAP_CHUYEN_MON_DAO.CheckhBang_CapByMa(bang.Mabangcap));
        }
    }
}
