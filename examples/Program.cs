using System;
using System.Linq;
using DAO;
using DTO;

// Adds an account type and an account, checks a right and a wrong login, and lists the accounts.
int maLoai = LOAI_ACCOUNT_DAO.SelectID_LoaiAccountAll().DefaultIfEmpty(0).Max() + 1;
LOAI_ACCOUNT_DAO.InsertLoaiAccount(new LOAI_ACCOUNT_DTO { Ma = maLoai, TenLoaiAcc = "Nguoi tim viec" });

int maAccount = ACCOUNT_DAO.SelectID_AccountAll().DefaultIfEmpty(0).Max() + 1;
string username = "demo" + maAccount;
ACCOUNT_DAO.InsertAccount(new ACCOUNT_DTO { Ma_Account = maAccount, Ma_Loai_Accout = maLoai, Ma_Congty = 0, Username = username, Password = "123456", Active = 1 });

Console.WriteLine($"Login {username}/123456: {ACCOUNT_DAO.CheckUserLogin(username, "123456")}");
Console.WriteLine($"Login {username}/wrong: {ACCOUNT_DAO.CheckUserLogin(username, "wrong")}");
foreach (ACCOUNT_DTO acc in ACCOUNT_DAO.LayDanhSachAccount())
    Console.WriteLine($"{acc.Ma_Account} {acc.Username} type {acc.Ma_Loai_Accout} active {acc.Active}");
