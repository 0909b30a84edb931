// Plain stand-in for the phone gallery plug-in ScreenshotManager: there is no screen to capture, so
// SaveScreenshot writes a blank picture (a 1x1 transparent PNG) into a folder named after the album
// under Application.persistentDataPath and raises the screenshot events with its path.
using System;
using System.IO;
using UnityEngine;

public static class ScreenshotManager
{
    public static event Action<Texture2D> OnScreenshotTaken;
    public static event Action<string> OnScreenshotSaved;
#pragma warning disable CS0067 // raised when an existing image is saved, which the game never asks for
    public static event Action<string> OnImageSaved;
#pragma warning restore CS0067

    const string BlankPicture = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

    public static void SaveScreenshot(string fileName, string albumName, string fileType)
    {
        OnScreenshotTaken?.Invoke(new Texture2D { name = fileName });
        var folder = Path.Combine(Application.persistentDataPath, albumName);
        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, fileName + "." + fileType);
        File.WriteAllBytes(path, Convert.FromBase64String(BlankPicture));
        OnScreenshotSaved?.Invoke(path);
    }
}
