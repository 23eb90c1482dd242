/*
 * Checks a license string against this machine and a last-success time kept in the registry.
 * GetLicense RSA-decrypts the string with the private key, Base64-decodes it and
 * binary-deserializes a LicenseModel. VerifyLicense compares its machine code with HardwareInfo's
 * and, for non-free roles, checks expiry and the stored time against the clock. A passing check
 * writes the current time back through UpdateRegedit, which GetRegedit reverses. Init sets the
 * registry value name and the software name given to RegistryHelper.
 */
using System;
using System.Management;
using SyleNo.Common.Common.Helper;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 授权管理
    /// </summary>
    public class LicenseManage
    {
        /// <summary>
        /// 私钥
        /// </summary>
        public const string privatekey = "RSA_PRIVATE_KEY_PLACEHOLDER";
        /// <summary>
        /// 上一次秒钟动态密码
        /// </summary>
        private const string aeskey = "AES_KEY_PLACEHOLDER";
        /// <summary>
        /// 注册表键
        /// </summary>
        private static string regeditkey = "LicenseTime";
        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <returns></returns>
        public static string GetMachineCode()
        {
            return HardwareInfo.GetMachineCode();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="rk">注册表值</param>
        /// <param name="softName">软件名称</param>
        public static void Init(string rk, string softName)
        {
            // This static name is shared by UpdateRegedit, DeleteRegedit and GetRegedit, so
            // changing it redirects all three.
            regeditkey = rk;
            //初始化软件名称
            RegistryHelper.SetYourSoftName(softName);
        }

        /// <summary>
        /// 获取授权信息
        /// </summary>
        /// <param name="lic"></param>
        /// <returns></returns>
        public static LicenseModel GetLicense(string lic)
        {
            try
            {
                // Bad Base64, failed decryption or failed deserialization all reach the empty
                // catch, and null is returned.
                var bytes = Convert.FromBase64String(EncodeHelper.RSADecrypt(privatekey, lic));
                var license = SerializeHelper.DeserializeWithBinary<LicenseModel>(bytes);
                return license;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 授权校验
        /// </summary>
        /// <param name="lic">授权码</param>
        /// <param name="msg">错误信息</param>
        /// <returns>授权是否通过</returns>
        public static bool VerifyLicense(string lic, out string msg)
        {
            msg = "";
            if (string.IsNullOrEmpty(lic))
            {
                msg = "License为空!";
                return false;
            }
            try
            {
                // A null from GetLicense is reported by the other overload as the empty-license
                // message, and its msg passes straight through.
                var license = GetLicense(lic);

                if (VerifyLicense(license, out msg))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// 授权校验
        /// </summary>
        /// <param name="licmod"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool VerifyLicense(LicenseModel licmod, out string msg)
        {
            msg = "";
            if (licmod == null)
            {
                msg = "License为空!";
                return false;
            }
            //当前注册表时间
            var currenttime = GetRegedit();
            //上一次注册表时间()
            DateTime ti = DateTime.MaxValue;
            // GetRegedit returns an empty string when nothing is stored; that fails to parse and
            // becomes MinValue, which passes the time check on a first run.
            if (!DateTime.TryParse(currenttime, out ti))
            {
                ti = DateTime.MinValue;
            }

            bool result = false;
            // A machine mismatch returns at once, so the registry is not updated.
            if (licmod.CustomMachineCode == GetMachineCode())
            {
                // The free role skips both the expiry check and the stored-time check.
                if (licmod.CustomRole==RoleType.Free)
                {
                    result = true;
                }
                else if (licmod.ExpireTime > DateTime.Now && ti < DateTime.Now && ti <= DateTime.Now)
                {
                    // Needs expiry after now and a stored time before now; with expiry tomorrow
                    // but a stored time one hour ahead of the clock, the else branch reports
                    // expiry.
                    result = true;
                }
                else
                {
                    msg = "软件试用已到期!";
                }
            }
            else
            {
                msg = "注册机器与本机不一致!";
                return false;
            }
            // The registry is written only on success, in a format DateTime.TryParse reads back on
            // the next check.
            if (result)
            {
                //校验通过
                //更新注册表
                UpdateRegedit(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            return result;
        }
        /// <summary>
        /// 更新注册表
        /// </summary>
        /// <param name="lastTime">上一次时间</param>
        public static void UpdateRegedit(string lastTime)
        {
            // The string is serialized to bytes, Base64-encoded, then AES-encrypted with aeskey;
            // GetRegedit undoes these steps in reverse order.
            string data = EncodeHelper.AES(Convert.ToBase64String(SerializeHelper.SerializeToBinary(lastTime)), aeskey);
            RegistryHelper.WriteRegedit(regeditkey, data);
        }

        /// <summary>
        /// 删除注册表
        /// </summary>
        public static void DeleteRegedit()
        {
            RegistryHelper.DeleteRegist(regeditkey);
        }

        /// <summary>
        /// 获取注册表数据
        /// </summary>
        /// <returns></returns>
        public static string GetRegedit()
        {
            // An empty decrypted value skips decoding and yields an empty string.
            var val = EncodeHelper.AESDecrypt(RegistryHelper.GetRegistData(regeditkey), aeskey);
            if (!string.IsNullOrEmpty(val))
            {
                return SerializeHelper.DeserializeWithBinary<string>(Convert.FromBase64String(val));
            }
            return "";
        }
    }

    /// <summary>
    /// Serializable is required because GetLicense binary-deserializes this type.
    /// </summary>
    [Serializable]
    public class LicenseModel
    {
        /// <summary>
        /// 机器码
        /// </summary>
        public string CustomMachineCode { get; set; }

        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// 角色类型
        /// </summary>
        public RoleType CustomRole { get; set; }
    }
}
