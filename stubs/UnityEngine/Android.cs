// Stand-in for UnityEngine's Android bridge (AndroidJavaObject/Class) and Handheld: no device here, so
// calls do nothing, say so in the log and return default values; only the SDK bridge (toBifrost) answers.
using System;
using System.Collections;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Debug.Log("AndroidJavaObject " + className + ": no device");
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject " + className + "." + methodName + ": no device");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            // isBifrostActionAllowed stays false: each switch (forum, feedback, logout, user center) is off.
            if (methodName == "toBifrost" && args.Length == 1 && args[0] is string) return (T)(object)Bifrost((string)args[0]);
            return default(T);
        }

        // The account the platform SDK signs in with, NAME:PID:TOKEN (the host's --sdk-account).
        public static string Account;

        // The SDK bridge takes a JSON request. Its init names the object and method that get the SDK's
        // answers: init answers success with the client's own channel id, login success with Account, logout
        // success, the share SDK each share as done and the billing SDK each charge as not paid, on the next
        // frame as a device would. The call itself answers isExit with "false" (the game is not exiting).
        static string callbackObject, callbackMethod;

        static string Bifrost(string json)
        {
            SimpleJSON.JSONNode request = SimpleJSON.JSONNode.Parse(json);
            string action = request["action"];
            if (action == "init")
            {
                callbackObject = request["msg"]["gName"];
                callbackMethod = request["msg"]["mName"];
                Reply("{\"action\":\"init\",\"status\":\"success\",\"msg\":{\"channel\":\"ios_zl\"}}", "account SDK: ready");
            }
            else if (action == "login" && callbackObject != null)
            {
                string[] account = Account.Split(':');
                Reply("{\"action\":\"login\",\"status\":\"success\",\"msg\":{\"name\":\"" + account[0] + "\",\"pid\":\"" + account[1]
                    + "\",\"token\":\"" + account[2] + "\"}}", "account SDK: signed in as " + account[0]);
            }
            else if (action == "logout" && callbackObject != null)
            {
                Reply("{\"action\":\"logout\",\"status\":\"success\"}", "account SDK: signed out");
            }
            else if (action == "share" && callbackObject != null)
            {
                Reply("{\"action\":\"share\",\"status\":\"success\"}", "share SDK: shared");
            }
            else if (action == "charge" && callbackObject != null)
            {
                // No money is taken here: the billing SDK answers every charge as not paid.
                Reply("{\"action\":\"charge\",\"status\":\"fail\"}", "billing SDK: not paid");
            }
            return action == "isExit" ? "false" : "";
        }

        static void Reply(string json, string note)
        {
            GameObject target = Engine.Find(callbackObject);
            MonoBehaviour[] scripts = target == null ? new MonoBehaviour[0] : target.GetComponents<MonoBehaviour>();
            if (scripts.Length > 0) scripts[0].StartCoroutine(Answer(target, json, note));
        }

        static IEnumerator Answer(GameObject target, string json, string note)
        {
            yield return null;
            Debug.Log("AndroidJavaObject " + note);
            target.SendMessage(callbackMethod, json);
        }

        public T Get<T>(string fieldName)
        {
            return default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            return default(T);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
