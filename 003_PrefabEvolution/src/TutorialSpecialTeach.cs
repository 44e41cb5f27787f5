/// <summary>
/// Builds a script that calls ShowFuryBar with true, then false, shows the trainer's first
/// special-attack message, and sets the Fight_Special_Teach mark.
/// </summary>
public class TutorialSpecialTeach : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.ShowFuryBar(true, true);
        API.ShowFuryBar(false, true);
        API.IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType.Trainer, string.Empty, new string[] { "Tutorial_SpecialMessage" }, 0, -0.6f);
        API.SetMark(ScriptMark.Fight_Special_Teach, true, true);

        return API.EndScript();
    }
}
