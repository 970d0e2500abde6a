/*
 * Message bus. SendMessage only appends to a waiting queue under a lock. Update either swaps that
 * queue in or drains the running one, calling the handlers registered for each message's exact
 * type in registration order. While draining, a ReceiverMessage whose Base payload type is in
 * Net's expected response array clears that array and closes the network loading indicator.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
#region Logic
/// <summary>
/// Logic is the Core of a game.
/// - Any input generates a message which is added to a queue
/// - When a new frame is rendered, the message queue is processed
/// - Message handlers are invoked
/// - Any action performed by the message handlers leads to a new output
/// 
/// Logic平台，分发AbsMessage的基本类
/// </summary>
public class Logic
{
    private object logicObj = new object();
    /// <summary>
    /// Keys are matched exactly against message.GetMessageType(); a Dictionary lookup does no
    /// inheritance matching.
    /// </summary>
    private Dictionary<Type, LinkedList<IMessageHandler>> messageHandlerMap = new Dictionary<Type, LinkedList<IMessageHandler>>();
    /// <summary>
    /// runningMessageQueue is used only inside Update, and waitingMessageQueue only under logicObj.
    /// Update swaps the two references, so neither field points at a fixed queue.
    /// </summary>
    private Queue<AbsMessage> runningMessageQueue = new Queue<AbsMessage>();
    private Queue<AbsMessage> waitingMessageQueue = new Queue<AbsMessage>();

    #region Singleton realization

    private static Logic instance = null;
    private Logic()
    {
    }

    /// <summary>
    /// Creates the instance on the first call, with no lock.
    /// </summary>
    public static Logic Instance()
    {
        if (instance == null)
        {
            instance = new Logic();
        }
        return instance;
    }

    #endregion
    /// <summary>
    /// Used for register a handler to receive message.
    /// </summary>
    /// <param name="messageHandler">Handles message.</param>
    public void Register<T>(IMessageHandler messageHandler)
    {
        LogModule.LogAssert(messageHandler != null,
            "Logic.Register() error: Message handler MUST NOT be null!");

        Type messageType = typeof(T);
        LinkedList<IMessageHandler> handlers = null;
        // The first registration for a type creates its list, and later ones append to it.
        // Handlers therefore run in the order they were registered.
        if (!messageHandlerMap.TryGetValue(messageType, out handlers))
        {
            handlers = new LinkedList<IMessageHandler>();
            messageHandlerMap[messageType] = handlers;
        }
        LogModule.LogAssert(!handlers.Contains(messageHandler),
            "Duplicated message handler： " + messageType.ToString());
        handlers.AddLast(messageHandler);
    }

    /// <summary>
    /// Dispose the registered handler.
    /// </summary>
    /// <param name="messageHandler"></param>
    public void UnRegister(IMessageHandler messageHandler)
    {
        LogModule.LogAssert(messageHandler != null,
            "Logic.UnRegister() error: Message handler MUST NOT be null!");

        // A handler registered for several types is removed from all of them. LinkedList.Remove
        // takes out only the first occurrence in each list.
        foreach (KeyValuePair<Type, LinkedList<IMessageHandler>> pair in messageHandlerMap)
        {
            LinkedList<IMessageHandler> handlers = pair.Value;
            handlers.Remove(messageHandler);
        }
    }

    /// <summary>
    /// 组件发送Message信息，放入等待队列，在Update中分发
    /// </summary>
    /// <param name="message"></param>
    public void SendMessage(AbsMessage message)
    {
        lock (logicObj)
        {
            waitingMessageQueue.Enqueue(message);
        }
    }

    /// <summary>
    /// A message needs two Update calls. The call that finds the running queue empty swaps the
    /// queues in, and the next one dispatches. Example: SendMessage(m), then Update moves m into
    /// runningMessageQueue, and the following Update runs m's handlers.
    /// </summary>
    public void Update()
    {
        if (runningMessageQueue.Count == 0)
        {
            lock (logicObj)
            {
                if (waitingMessageQueue.Count > 0)
                {
                    // Swapping instead of copying gives the dispatcher the filled queue and gives
                    // senders the emptied one. Messages sent during dispatch therefore wait for a
                    // later Update.
                    Queue<AbsMessage> emptyQueue = runningMessageQueue;
                    runningMessageQueue = waitingMessageQueue;
                    waitingMessageQueue = emptyQueue;
                }
            }
        }
        else
        {
            // Drains every message present. Anything the handlers send lands in the waiting queue,
            // not here.
            while (runningMessageQueue.Count > 0)
            {
                AbsMessage message = runningMessageQueue.Dequeue();
                Debug.Log("Logic Message: " + message.GetMessageType());
                // Only ReceiverMessage instances are checked, by the exact type of their Base.
                // After a match the array is null, so later messages skip this check while it
                // stays null.
                if (Net.Instance().expectRspMsgArr != null && message is ReceiverMessage)
                {
                    foreach (Type expectType in Net.Instance().expectRspMsgArr)
                    {
                        ReceiverMessage receiverMessage = (ReceiverMessage)message;
                        if (expectType == receiverMessage.Base.GetType())
                        {
                            Net.Instance().expectRspMsgArr = null;
                            CommonNotificationBeh.Instance().CloseNetLoading(receiverMessage.Base.GetType());
                        }
                    }
                }
                LinkedList<IMessageHandler> handlers = null;
                if (messageHandlerMap.TryGetValue(message.GetMessageType(), out handlers))
                {
                    Debug.Log("Handler Count: " + handlers.Count);
                    // A handler must not Register or UnRegister for this same type inside
                    // HandleMessage. Changing a LinkedList while foreach enumerates it throws
                    // InvalidOperationException.
                    foreach (IMessageHandler handler in handlers)
                    {
                        handler.HandleMessage(message);
                    }
                }
                else
                {
                    // This queues an Exception LogMessage. LogHandler answers that type by calling
                    // GameBeh Shutdown and loading the MainLoadingLogin level on a later Update.
                    LogModule.LogException("No Logic Handler For The Message: " + message.GetMessageType(), null);
                }
            }
        }
    }
}
#endregion
