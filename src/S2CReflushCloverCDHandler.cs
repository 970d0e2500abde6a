/*
 * Applies the server's clover refresh reply to the player's data. On Ok both the clover count and
 * the remaining cooldown are stored, on CDLeft only the cooldown is stored, and any other result
 * changes nothing.
 */
using UnityEngine;
using zillionaire.module.main;
using protocol;

public class S2CReflushCloverCDHandler : IMessageHandler
{

    public S2CReflushCloverCDHandler()
    {
    }


    public void HandleMessage(AbsMessage Message)
    {

        ReceiverMessage receiverMessage = (ReceiverMessage)Message;
        S2CReflushCloverCD rsp = (S2CReflushCloverCD)receiverMessage.Base;

        switch (rsp.Result)
        {
            case ReflushCloverResult.Ok:
                DataModule.Instance().MySelfDAO.Clover = rsp.Clover;
                DataModule.Instance().MySelfDAO.LoadCloverLeftSecond(rsp.LeftCD);
                break;
            case ReflushCloverResult.CDLeft:
                DataModule.Instance().MySelfDAO.LoadCloverLeftSecond(rsp.LeftCD);
                break;
        }


    }
	
	
}
