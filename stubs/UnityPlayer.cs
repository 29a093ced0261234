// Stands in for Unity's Java class com.unity3d.player.UnityPlayer, through which Java sends messages
// to the game's objects.
using UnityEngine;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        /// <summary>
        /// Delivered on the main thread at the next frame, to the live game object of that name.
        /// </summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            Engine.messages.Enqueue(() =>
            {
                GameObject target = GameObject.Find(objectName);
                if (target != null)
                {
                    target.SendMessage(methodName, message);
                }
            });
        }
    }
}
