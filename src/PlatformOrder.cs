/*
 * Plain data holders for a login record and a cashier order response, whose bill is allocated up
 * front so its fields can be assigned directly.
 */
using UnityEngine;
/// <summary> 用户登录信息 </summary>
public class Login
{
    public string action;
    public string name;
    }

public class PlatformOrderRsp
{
    public int s;
    public PlatformOrderBill bill;
    public PlatformOrderRsp()
    {
        bill = new PlatformOrderBill();
    }
}
