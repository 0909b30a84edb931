// Plain stand-in for the publisher's more-games / ads service: it prints that it was asked.
using UnityEngine;

public static class JalmevanAPI
{
    public static void ShowMoreGames() => Debug.Log("more games shown (publisher service stand-in)");
}
