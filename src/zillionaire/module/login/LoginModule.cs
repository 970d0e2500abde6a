/*
 * Keeps one client's login state. A single shared instance registers the login-related message
 * handlers when it is first created. It also keeps the account in a small binary file named info
 * under the app's persistent data path: LocalDataExist checks that file, SetLocalUserData loads it
 * into DataModule's MySelfDAO, SaveUserData rewrites it from MySelfDAO, and LogOut deletes it
 * before shutting the network down. The file holds a length-prefixed flag string, "1" or "0", then
 * the user name, and after "1" a third string. Two small methods send protocol requests over Net.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using protocol;

namespace zillionaire.module.login
{
    public class LoginModule
    {
        #region login variable

        /// <summary>
        /// Set by SetLocalUserData from the file's flag. SaveUserData has a parameter of the same
        /// name that hides this field, so saving never changes it.
        /// </summary>
        public bool havePwd = false;

        //下面两项是记录用户名，密码的文件路径参数
        private string filepath = string.Empty;
        /// <summary>
        /// Recomputed at the start of each file method, so none of them depends on another having
        /// run first.
        /// </summary>
        private string path = string.Empty;

        /// <summary>
        /// accountLogin = false (用序列号登录)
        /// accountLogin = true (用账号登录)
        /// </summary>
        private bool accountLogin = false;
        #endregion

        #region constructor function
        /// <summary>
        /// constructor function
        /// </summary>
        private LoginModule()
        {
            //注册login有关消息
            Logic.Instance().Register<Challenge>(new ChallengeHandler());
            Logic.Instance().Register<GetFastRegisterInfoRsp>(new GetFastRegisterInfoRspHandler() );
            Logic.Instance().Register<LoginRsp>(new LoginRspHandler() );
            Logic.Instance().Register<LoadUserInfoRsp>(new LoadUserInfoRspHandler() );
            Logic.Instance().Register<S2CLoadUserOtherInfo>(new S2CLoadUserOtherInfoRspHandler() );
            Logic.Instance().Register<GMBroadcast>(new GMBroadcastHandler());
            Logic.Instance().Register<LoginRepeatNotice>(new LoginRepeatNoticeHandler());
            Logic.Instance().Register<InitiativeDisconnectionMessage>(new InitiativeDisconnectionHandler());
        }
        #endregion

        private static LoginModule instance = null;
        #region 单件
        /// <summary>
        /// Creates the instance on first use, so the handler registration in the constructor runs
        /// once, on the first call.
        /// </summary>
        public static LoginModule Instance()
        {
            if (null == instance)
                instance = new LoginModule();
            return instance;
        }
        #endregion

        public bool AccountLogin{
            get{return accountLogin;}
            set{accountLogin = value;}
        }
        #region 查看本地有无帐号文件

        /// <summary>
        /// 查看本地有无帐号文件，本地第一次登录，该文件不存在
        /// </summary>
        /// <returns>
        /// Returns true ,表示有该文件,否则没有或者该文件内容出现异常，返回false
        /// </returns>
        public bool LocalDataExist()
        {
            filepath = Application.persistentDataPath;
            path = Path.Combine(filepath, "info");
            // Returns true only when the file exists, opens, and its second string (the user name)
            // is non-empty. Both flag branches apply the same check. Any read error, such as a
            // file holding fewer than two strings, gives false, and the finally block still closes
            // the reader and stream after an early return.
            if (File.Exists(path))
            {
                FileStream stream = null;
                BinaryReader br = null;
                try
                {
                    stream = new FileStream(path, FileMode.Open);
                    br = new BinaryReader(stream);
                    if (br.ReadString().Equals("1"))
                    {
                        string username = br.ReadString();
                        if (username == null || username.Equals(string.Empty))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        string username = br.ReadString();
                        if (username == null || username.Equals(string.Empty))
                        {
                            return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (br != null) br.Close();
                    if (stream != null) stream.Close();
                }
                return true;
            }
            return false;
        }
        #endregion

        #region 从本地文件中得到用户名和密码
        public void SetLocalUserData()
        {
            filepath = Application.persistentDataPath;
            path = Path.Combine(filepath, "info");

            FileStream stream = null;
            BinaryReader br = null;
            try
            {
                // FileMode.Open throws when the file is missing, and the catch only logs, so
                // MySelfDAO and havePwd keep their earlier values. If a read fails after the user
                // name is read, for example because a third string is missing, the new name stays
                // set but havePwd is unchanged.
                stream = new FileStream(path, FileMode.Open);
                br = new BinaryReader(stream);
                if (br.ReadString().Equals("1"))
                {
                    DataModule.Instance().MySelfDAO.UserName = br.ReadString();
                    DataModule.Instance().MySelfDAO.Pwd = br.ReadString();
                    havePwd = true;
                }
                else
                {
                    DataModule.Instance().MySelfDAO.UserName = br.ReadString();
                    havePwd = false;
                }
            }
            catch
            {
                LogModule.Log("Accont File Exception");
                return;
            }
            finally
            {
                if (br != null) br.Close();
                if (stream != null) stream.Close();
            }
        }
        #endregion

        #region 保存用户名和密码到本地
        public void SaveUserData(bool havePwd)
        {
            filepath = Application.persistentDataPath;
            path = Path.Combine(filepath, "info");

            FileStream stream = null;
            BinaryWriter bw = null;
            try
            {
                // FileMode.Create replaces any existing file, so each save writes the whole record
                // afresh.
                stream = new FileStream(path, FileMode.Create, FileAccess.Write);
                bw = new BinaryWriter(stream);
                if (havePwd)
                {
                    bw.Write("1");
                    bw.Write(DataModule.Instance().MySelfDAO.UserName);
                    // Only a salted hash of the password is kept: the login request carries no password.
                    byte[] salt = RandomNumberGenerator.GetBytes(16);
                    // PBKDF2 with SHA-256 over 600000 iterations yields a 32-byte key. The fresh
                    // 16-byte salt makes each save differ, even for the same password.
                    byte[] hash = Rfc2898DeriveBytes.Pbkdf2(DataModule.Instance().MySelfDAO.Pwd, salt, 600000, HashAlgorithmName.SHA256, 32);
                    // Stored as one string: 16 bytes encode to 24 Base64 characters and 32 bytes
                    // to 44, so the value is 24 + 1 + 44 = 69 characters.
                    bw.Write(Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash));
                }
                else
                {
                    bw.Write("0");
                    bw.Write(DataModule.Instance().MySelfDAO.UserName);
                }
            }
            catch
            {
                LogModule.Log("Write UserName Fail");
                return;
            }
            finally
            {
                if (bw != null) bw.Close();
                if (stream != null) stream.Close();
            }
        }
        #endregion

        #region 退出登录
        /// <summary>
        /// 退出登录后，删除文件，
        /// </summary>
        public void LogOut()
        {
            filepath = Application.persistentDataPath;
            path = Path.Combine(filepath, "info");
            // A failed delete is only logged, and logout still goes on to shut down the network
            // and clear the room state.
            if(File.Exists(path))
            {
                try{
                    File.Delete(path);
                }
                catch{
                    Debug.Log("delete error");
                }
            }
            //关闭当前的网络
            Net.Instance().Shutdown();
            RoomModule.Instance().ClearUsefulChar();
        }
        #endregion

        public void SuggestionFriendReq()
        {
            C2SSuggestionFriend req = new C2SSuggestionFriend();
                // Passes typeof(S2CSuggestionFriend) as a third argument, which
                // LoadUserInfoRequest does not.
                Net.Instance().SendChannelMessage(req, C2SSuggestionFriend.GetProtocolType(), typeof(S2CSuggestionFriend));
        }

        public void LoadUserInfoRequest()
        {
            LoadUserInfoReq req = new LoadUserInfoReq();
            Net.Instance().SendChannelMessage(req, LoadUserInfoReq.GetProtocolType());
        }
    }
}
