using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// A module with a worker thread that runs its AbsAsynchTasks one by one, in the order they were
/// added. The thread starts with the module; StartOKCallback runs on it once it is up, and
/// StartExceptionCallback runs if it cannot be started.
/// </summary>
public abstract class AbsAsynchModule
{
    private object taskObj = new object();
    private Queue<AbsAsynchTask> taskQueue = new Queue<AbsAsynchTask>();
    private bool isRunning = false;
    private bool hasWorkThread = false;

    protected AbsAsynchModule()
    {
        Start();
    }

    private void Start()
    {
        try
        {
            lock (taskObj)
            {
                isRunning = true;
                if (hasWorkThread)
                {
                    return;
                }
                Thread workThread = new Thread(Run);
                workThread.IsBackground = true;
                workThread.Start();
                hasWorkThread = true;
            }
        }
        catch (Exception ex)
        {
            isRunning = false;
            StartExceptionCallback(ex);
        }
    }

    /// <summary>
    /// Queues the task for the worker thread; after Shutdown the module starts again.
    /// </summary>
    public void AddAsynchTask(AbsAsynchTask task)
    {
        bool needStart = false;
        lock (taskObj)
        {
            taskQueue.Enqueue(task);
            needStart = !isRunning;
            Monitor.Pulse(taskObj);
        }
        if (needStart)
        {
            Start();
        }
    }

    private void Run()
    {
        StartOKCallback();
        while (true)
        {
            AbsAsynchTask task = null;
            lock (taskObj)
            {
                while (taskQueue.Count == 0 && isRunning)
                {
                    Monitor.Wait(taskObj);
                }
                // Tasks already queued still run after Shutdown.
                if (taskQueue.Count == 0)
                {
                    hasWorkThread = false;
                    return;
                }
                task = taskQueue.Dequeue();
            }
            try
            {
                task.Execute();
            }
            catch (Exception ex)
            {
                Debug.Log("Asynch task error: " + ex.Message);
            }
        }
    }

    protected virtual void StartOKCallback()
    {
    }

    protected virtual void StartExceptionCallback(Exception ex)
    {
        Debug.Log("Asynch module start error: " + ex.Message);
    }

    /// <summary>
    /// Stops the worker thread once the queued tasks are done.
    /// </summary>
    public virtual void Shutdown()
    {
        lock (taskObj)
        {
            isRunning = false;
            Monitor.Pulse(taskObj);
        }
    }
}
