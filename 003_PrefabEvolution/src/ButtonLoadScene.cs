/*
 * Loads the configured scene when clicked. If a prompt key is set, the player must first confirm
 * in a prompt dialog. Loading is asynchronous through the Loading display or synchronous. In both
 * cases the GameCore object can be destroyed first.
 */
using UnityEngine;
using System.Collections;

// Load the specified scene by calling Application.LoadLevel()
public class ButtonLoadScene : MonoBehaviour
{
	// scene name
	public string sceneName;
	
    public string promptMessageLocalizedKey;
    
    public string promptTitleLocalizedKey;
    
    public bool asyncLoading = true;
    
    public bool destroyGameCoreOnLoad = true;
    
    /// <summary>
    /// Static, so it is shared by every instance. It stays true only while a confirmation prompt
    /// from any of them is open.
    /// </summary>
    public static bool promptDialogOn = false;
	
    void OnClick()
    {
        // An empty prompt key skips the dialog and behaves as an immediate yes.
        if (string.IsNullOrEmpty(promptMessageLocalizedKey))
        {
            OnPromptResult(true);
        }
        else
        {
            promptDialogOn = true;
            MessageBox.Prompt(Localization.Localize(promptMessageLocalizedKey), 
                              Localization.Localize(promptTitleLocalizedKey), 
                              OnPromptResult);
        }
    }
    
    void OnPromptResult(bool yes)
    {
        promptDialogOn = false;
        if (yes)
        {
            // The call goes by method name, so renaming StartLoadScene breaks it silently. The
            // load starts 0.1 s later.
            Invoke("StartLoadScene", 0.1f);
        }
    }
    
    void StartLoadScene()
    {
        if (asyncLoading)
        {
            // A null operation is logged and nothing else happens, so GameCore is kept.
            AsyncOperation loadingOperation = Application.LoadLevelAsync(sceneName);
            if (loadingOperation == null)
            {
                CLog.LogError("LoadLevelAsync failed: " + sceneName);
                return;
            }
            
            Loading.SetLoadingOperation(loadingOperation, "Loading...");
            StartCoroutine("LoadProcess", loadingOperation);
        }
        else
        {
            if (destroyGameCoreOnLoad)
                GameObject.DestroyObject(GameCore.Instance.gameObject);
            
            Application.LoadLevel(sceneName);
        }
    }
    
    /// <summary>
    /// Destroys the main camera immediately and GameCore before waiting on the load, so they are
    /// gone while the new scene streams in.
    /// </summary>
    IEnumerator LoadProcess(AsyncOperation loadingOperation)
    {
        if (Camera.main != null)
        {
            GameObject.DestroyImmediate(Camera.main.gameObject);
        }
        
        if (destroyGameCoreOnLoad)
            GameObject.DestroyObject(GameCore.Instance.gameObject);
		
		yield return loadingOperation;
    }
    
}
