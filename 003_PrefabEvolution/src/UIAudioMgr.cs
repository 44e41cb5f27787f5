/// <summary>
/// Sets or clears the clip ControllerMgr uses for move buttons, taking the default or chamber move
/// sound from the shared configuration; nothing is played here.
/// </summary>
public class UIAudioMgr
{
    public static void PlayDefaultMoveClip()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        ControllerMgr.Instance.moveButtonClip = soundEffecfg.DefaultMoveSound;
    }
    public static void PlayChamberMoveClip()
    {
        var soundEffecfg = UIObjects.Instance.soundsEffectCfg;
        ControllerMgr.Instance.moveButtonClip = soundEffecfg.ChamberMoveSound;
    }
    public static void SetClipNull()
    {
        ControllerMgr.Instance.moveButtonClip = null;
    }
}
