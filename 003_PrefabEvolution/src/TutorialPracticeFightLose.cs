/// <summary>
/// Script for losing the practice fight: shows one trainer message, then calls API.Revive; it sets
/// no script mark.
/// </summary>
public class TutorialPracticeFightLose : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        API.IntroduceDialog(
            DialogTutorialIntroduce.TutorialDialogType.Trainer,
            string.Empty,
            new string[] { "Tutorial_PracticeLoseMessage" },
            0, -0.6f
            );
        API.Revive();

        return API.EndScript();
    }
}
