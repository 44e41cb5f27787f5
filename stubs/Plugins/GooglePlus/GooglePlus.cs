// Stand-in for the Google+ sign-in plug-in's GooglePlus: the Android login signs in the account of
// Play Game Services (Prime31), and there is none on this machine, so it fails.
public class GooglePlus
{
    private static readonly GooglePlus s_instance = new GooglePlus();

    public static GooglePlus Instance
    {
        get { return s_instance; }
    }

    public void CallAndroidLogin()
    {
        Prime31.GPGManager.Authenticate();
    }
}
