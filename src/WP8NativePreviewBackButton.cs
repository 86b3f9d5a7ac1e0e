/*
 * Creates an object that survives scene loads and remembers the scene that was active when it
 * woke. In any other scene, it draws a green Back button near the top right that reloads the
 * remembered scene.
 */
using UnityEngine;

public class WP8NativePreviewBackButton : WPNFeaturePreview
{

    private string initalSceneName = "scene";

    public static WP8NativePreviewBackButton Create ()
    {
        GameObject backButton = new GameObject("BackButton");
        return backButton.AddComponent<WP8NativePreviewBackButton>();
    }
    
    private void Awake ()
    {
        DontDestroyOnLoad(gameObject);
        initalSceneName = Application.loadedLevelName;
    }

    void OnGUI()
    {
        // A width of 120 gives a 120x48 button at x = Screen.width - 144, y = 24.
        float bWidth = 120, 
            bLeft = Screen.width - bWidth*1.2f, 
            bTop = bWidth*0.2f;
        if (Application.loadedLevelName.Equals(initalSceneName))
        {

        }
        else
        {
            Color c = GUI.color;
            GUI.color = Color.green;
            if (GUI.Button(new Rect(bLeft, bTop, bWidth, bWidth*0.4f), "Back"))
            {
                Application.LoadLevel(initalSceneName);
            }
            GUI.color = c;
        }
    }
}
