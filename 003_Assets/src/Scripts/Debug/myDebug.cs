/*
 * Sends every log to Unity's Debug and puts a non-null tag in brackets before the message. The two
 * ProtoLog overloads that take a number cast it and pass everything on to the first ProtoLog.
 */
using UnityEngine;
using Misc.Core;

// The game's log: Log and ProtoLog write only in debug mode (Framework.DebugMode), LogError always.
public static class myDebug
{
    public static void Log(string message, string tag = null)
    {
        if (Framework.DebugMode)
        {
            Debug.Log(tag == null ? message : "[" + tag + "] " + message);
        }
    }

    public static void LogError(string message, string tag = null)
    {
        Debug.LogError(tag == null ? message : "[" + tag + "] " + message);
    }

    public static void ProtoLog(int id, object message, ProtoDirection direction = ProtoDirection.RECEIVE)
    {
        if (Framework.DebugMode)
        {
            // This prints the direction, then the id, then the message's class name; a null
            // message prints only the direction and id.
            Debug.Log(direction + " " + id + (message == null ? string.Empty : " " + message.GetType().Name));
        }
    }

    public static void ProtoLog(int id, object message, int direction)
    {
        ProtoLog(id, message, (ProtoDirection)direction);
    }

    public static void ProtoLog(ProtoType id, object message, int direction)
    {
        ProtoLog((int)id, message, (ProtoDirection)direction);
    }
}
