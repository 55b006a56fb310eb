/*
 * Builds a registration code for this installation by MD5-hashing the network card's MAC address
 * joined to the DLL path, then redirects the browser to an external registration page with the
 * code, MAC and path in the query string.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;

namespace AutoWebSite.Admin
{
    public partial class RegisterSerialCode : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            string Mac = AutoWebClass.DataAccess.GetNetCardMac();
            string dllPath = AutoWebClass.DataAccess.GetDllPath();
            // BitConverter.ToString below turns the 16-byte digest into 16 uppercase hex pairs
            // joined by hyphens, such as "0A-1B-…".
            MD5 md5 = new MD5CryptoServiceProvider();
            
            //MD5密文编码过程:
            //1.以字符串密文的bytes[]数组转密文的byte数组
            byte[] md5_1 = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(Mac + dllPath));
            //2.密文byte数组中的每个字节转一个16进制的字符串
            string md5_2 = BitConverter.ToString(md5_1);
             //3.16进制的密文字符串给字符串密文赋值
            Response.Redirect("http://web.vendor.example/Copyright/Register.aspx?Code=" + md5_2 + "&Mac=" + Mac+ "&Path="+dllPath);
        }
    }
}
