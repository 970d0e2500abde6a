/*
 * Two empty message types; Logic routes them by their type alone.
 */
using UnityEngine;
using protocol;
public class AppFocusMessage : AbsMessage
{
}
    
public class AppPauseMessage : AbsMessage
{
}
