/*
 * Each frame this fills an update screen's slider and label from one of two sources. When
 * DownloadManager.updateApkState is none or a cancel state, it shows ResourceMgr loading progress;
 * otherwise it shows APK download progress. Each path caches the last state it displayed, so the
 * label is rebuilt only when something changes. The exception is the APK downloading percentage,
 * which refreshes every frame.
 */
using UnityEngine;

public class ScreenUpdating : MonoBehaviour {
	public UILabel labelMessage;
	public UISlider sliderProgress;
	private float m_progress = 0f;
	private ResourceMgr.State m_resState;
	private DownloadManager.state currentLoadState = DownloadManager.state.none;

	private void Start() {
		sliderProgress.sliderValue = 0f;
		labelMessage.text = Localization.Localize( "UPDATE_CHECKING" );
	}
	
	private void Update() {
		switch (DownloadManager.updateApkState) {
		case DownloadManager.state.none:
		case DownloadManager.state.cancelInstall:
		case DownloadManager.state.cancelLoading:
			UpdateLoadingProgress();
			break;
		default:
			UpdateDownloadApkProress();
			break;
		}
	}
	
	private void UpdateDownloadApkProress() {
		float progress = DownloadManager.downloadProgress;
		sliderProgress.sliderValue = progress;
		// This runs before the state-change check, so while loading the percentage is rewritten
		// every frame. On the first frame of loading, currentLoadState is still the old state, so
		// the default "UPDATE_READY" text shows for one frame.
		switch (currentLoadState) {
		case DownloadManager.state.loading:
			labelMessage.text = string.Format( Localization.Localize( "Download_APKDownloading" ), progress * 100 );
			break;
		}
		// The other messages are set only once, when the state changes.
		if ( currentLoadState == DownloadManager.updateApkState ) return;

		currentLoadState = DownloadManager.updateApkState;

		string message;
		switch ( currentLoadState ) {
		case DownloadManager.state.ready:
			message = "Download_APKReady";
			break;
		case DownloadManager.state.error:
			message = "UPDATE_ERROR";
			break;
		case DownloadManager.state.loadingFinished:
		case DownloadManager.state.installing:
			message = "READ_INSTALL";
			break;
		default:
			message = "UPDATE_READY";
			break;
		}
		labelMessage.text = Localization.Localize( message );
	}
	
	private void UpdateLoadingProgress() {
		ResourceMgr resMgr = ResourceMgr.Instance;
		if ( resMgr == null ) {
			return;
		}
		
		float progress = resMgr.Progress;
		// Skips all UI work when neither progress nor state changed since the last displayed
		// frame.
		if ( m_progress == progress && m_resState == resMgr.CurrentState ) return;
		
		m_progress = progress;
		m_resState = resMgr.CurrentState;
		sliderProgress.sliderValue = progress;
		
		string message;
		switch ( resMgr.CurrentState ) {
		case ResourceMgr.State.Initializing:
		case ResourceMgr.State.Initialized:
			message = "UPDATE_INITIALIZING";
			break;
		case ResourceMgr.State.Preloading:
			message = "UPDATE_PRELOADING";
			break;
		case ResourceMgr.State.AllDone:
			message = "MSG_LOGIN_REQ";
			break;
		case ResourceMgr.State.Error:
		case ResourceMgr.State.Fini:
			message = "UPDATE_ERROR";
			break;
		default:
			message = "UPDATE_UPDATING";
			break;
		}
		// Once loading is done, if a platform matches the login type, a linking message naming
		// that platform replaces the login request.
		if ( message == "MSG_LOGIN_REQ" && PlatformMgr.GetPlatformByLoginType() != null ) {
			labelMessage.text = string.Format( Localization.Localize( "SignIn_Linking" ), PlatformMgr.GetPlatformString() );
			return;
		}
		// Progress is a fraction, so 0.37 is passed to the format string as 37.
		labelMessage.text = string.Format( Localization.Localize( message ), progress * 100 );
	}
}
