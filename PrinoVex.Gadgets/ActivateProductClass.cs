using System;
using System.Security.Cryptography;
using System.Text;

namespace PrinoVex.Gadgets
{
    static class ActivateProductClass
    {
        public static bool IsLicenseValid(string productName, string emailAddress, string productKey)
        {
            string monthYear = DateTime.Now.ToString("MMMM");
            monthYear += DateTime.Now.Day < 10 ? (" 0" + DateTime.Now.Day + " " + DateTime.Now.Year) : "";

            string autoGenKey = emailAddress + "_" + monthYear + "_" + productName;
            string autoGenKeyMd5 = GetMD5Hash(autoGenKey);
            if (autoGenKeyMd5 == productKey)
                return true;
            else
                return false;
        }


        internal static string GetMD5Hash(string input)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(input);
            bs = x.ComputeHash(bs);
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                s.Append(b.ToString("x2").ToLower());
            }
            string password = s.ToString();
            return password;
        }
    }
}
