/*
 * Android APK self-update. DownloadRequeset records the URL, the expected CRC and the force flag,
 * then restores the persisted completion flag; Check then either offers to install a finished
 * file, offers to resume a partial one, or lets the caller prompt for a fresh download. An
 * accepted download runs DownloadApk on a background thread, which resumes with an HTTP Range
 * request while updating progress and a CRC. Update, on the main thread, notices completion, saves
 * the flag and installs through an Android Java class. All state lives in static fields shared by
 * both threads.
 */
using System;
using System.Threading;
using System.IO;
using System.Net;

using CRC32;
using UnityEngine;

public class DownloadManager : MonoBehaviour
{
	public enum state
	{
		none = 0,
		ready,
		loading,
		cancelLoading,
		loadingFinished,
		installing,
		error,
		cancelInstall,
	}

	/// <summary>
	/// The APK is saved here under the last segment of its URL.
	/// </summary>
	private static string destinationPath = Application.persistentDataPath + "/Download/";
	private const string DOWNLOAD_APK_FINISHED = "download_apk_finished";
	private static string sourceURL = null;
	private static string apkName = null;
    
	private static Action downloadCallBack;
 
	private static string getFullPath { get { return destinationPath + apkName; } }
	/// <summary>
	/// Zero means no expected CRC; InstallApk checks verification only when this is greater than
	/// zero.
	/// </summary>
	private static long s_crcCode = 0;
	private static bool s_crcSuccess = false;
	/// <summary>
	/// Set after a failed verification, so the next download prompt shows the Download_CrcFail text
	/// instead.
	/// </summary>
	private static bool s_crcReDownLoad = false;

	private static bool m_forceUpdate = false;
	private static bool m_existNewVerson = false;

	private static state m_updateApkState = state.none;
	public static state updateApkState { get { return m_updateApkState; } }

	private static float m_downloadProgress = 0;
	public static float downloadProgress { get { return m_downloadProgress; } }
	
	private static bool m_downloadComplete = false;
	/// <summary>
	/// Persisted under DOWNLOAD_APK_FINISHED by Save and restored by Load.
	/// </summary>
	public static bool downloadComplete { get { return m_downloadComplete; } set 
	{
		if (m_downloadComplete == value)
		{
			return;
		}
		m_downloadComplete = value;
	}}

	void Update ()
	{
		// Installs only after a download thread has started writing (m_existNewVerson) and
		// reported completion; clearing the flag makes this happen once per download.
		if (!m_existNewVerson) return;
		if (!m_downloadComplete) return;
		m_existNewVerson = false;
		Save();
		InstallApk();
	}
	
	/// <summary>
	/// Deletes every file in the download folder, not just the APK; failures are logged and not
	/// rethrown.
	/// </summary>
	public static void DeleteApk()
	{
		string directory = destinationPath;
		try
		{
			if (false == Directory.Exists(directory))
			{
				return;
			}

			string[] fileList = Directory.GetFiles(directory);
			if (fileList == null || fileList.Length == 0)
			{
				return;
			}

			foreach (string file in fileList)
			{
				File.Delete(file);
			}
		}
		catch (Exception e)
		{
			CLog.LogError("delete " + directory + " failed : " + e.Message);
		}
	}
	
	public static void DownloadRequeset(string url, string serverVersion, bool force, Action callBack , string crcCode)
	{
		// long.Parse throws on a non-numeric code before any state changes; an empty code keeps
		// the previous value.
		if (!string.IsNullOrEmpty(crcCode))
		{
		    s_crcCode = long.Parse(crcCode);
		}
		Load();
		downloadCallBack = callBack;
		m_forceUpdate = force;
		// With an empty URL, the callback and force flag are still stored, but the state stays
		// unchanged.
		if (string.IsNullOrEmpty(url))
		{
			return;
		}
		
		m_updateApkState = state.ready;
		string[] split = url.Split('/');
		sourceURL = url;
		// For example, ".../files/game.apk" gives apkName "game.apk", saved as persistentDataPath
		// + "/Download/game.apk".
		apkName = split[split.Length - 1];
		
		if (!Check(serverVersion)) return;
		
		// A forced update shows a one-button message that starts the download; otherwise a yes/no
		// prompt is shown.
		if (force)
		{
		    string msgForce = string.Format(Localization.Localize("Download_APKMsg"), serverVersion);
		    if (s_crcReDownLoad)
		    {
		        msgForce = Localization.Localize("Download_CrcFail");
		    }
			MessageBox.Show(msgForce, string.Empty, ForceApk);
		}
		else
		{
			string message = string.Format(Localization.Localize("Download_APKPrompt"), serverVersion);
			if (s_crcReDownLoad)
			{
				message = Localization.Localize("Download_CrcFail");
            }
			string[] prompt = {"Download_PromptYes","Download_PromptNo"};
			MessageBox.Prompt(message,string.Empty, UpdateApkRequestResult,prompt);
		}
	}

	/// <summary>
	/// Returns true only when no non-empty file is present and the file isn't already both complete
	/// and on disk. A finished file leads to an install prompt, a partial one to a resume prompt,
	/// and forced mode uses the one-button variants.
	/// </summary>
	private static bool Check(string serverVersion)
	{
		bool fileExist = File.Exists(getFullPath);
		if (m_downloadComplete && fileExist && m_forceUpdate)
		{
			m_updateApkState = state.loadingFinished;
			string msgInstall = string.Format(Localization.Localize("Download_APKInstallMsg"), serverVersion);
			MessageBox.Show(msgInstall, string.Empty, MessageBoxCallBack);
			return false;
		}
		
		if (m_downloadComplete && fileExist && !m_forceUpdate)
		{
			m_updateApkState = state.loadingFinished;
			string message = string.Format(Localization.Localize("Download_APKInstallPrompt"), serverVersion);
			string[] prompt = {"Download_PromptInstall","Download_PromptNo"};
			MessageBox.Prompt(message,string.Empty, DownloadFinishedPromte,prompt);
			return false;
		}

		long totalSize = 0;
	    if (fileExist)
	    {
		    FileInfo upFileInfo = new FileInfo(getFullPath);
		    totalSize = upFileInfo.Length;
	    }
	    
		if (totalSize > 0 && !m_forceUpdate)
		{
			string message = string.Format(Localization.Localize("Download_APKContinuePrompt"), serverVersion);
			string[] prompt = {"Download_PromptContinue","Download_PromptNo"};
			MessageBox.Prompt(message,string.Empty, UpdateApkRequestResult,prompt);
			return false;
		}

		if (totalSize > 0 && m_forceUpdate)
		{
		    string msgContinue = string.Format(Localization.Localize("Download_APKContinueMsg"), serverVersion);
			MessageBox.Show(msgContinue, string.Empty, ForceApk);
			return false;
		}
		return true;
	}

	private static void CallBack()
	{
		if (downloadCallBack != null)
		{
		    downloadCallBack();
		}		
	}
	
	/// <summary>
	/// Declining notifies the caller and marks the state as cancelLoading.
	/// </summary>
	private static void UpdateApkRequestResult(bool result)
	{
		if (result)
		{
			CreatAndStartThread();
		}
		else
		{
			CallBack();
			m_updateApkState = state.cancelLoading;
		}
			
	}
	
	/// <summary>
	/// On accept, the finished file's CRC is computed so that InstallApk can decide whether to
	/// install or delete and re-request.
	/// </summary>
	private static void DownloadFinishedPromte(bool result)
	{
		if (result)
		{
		    if (File.Exists(getFullPath))
		    {
		        long clientCrc = CRC32.Crc32.GetFileCRC32(getFullPath);
				verifyCrc(clientCrc);
		    }
			InstallApk();
		}
		else
		{
			CallBack();
			m_updateApkState = state.cancelLoading;
		}
	}

	private static void MessageBoxCallBack()
	{
	    if (File.Exists(getFullPath))
	    {
	        long clientCrc = CRC32.Crc32.GetFileCRC32(getFullPath);
			verifyCrc(clientCrc);
	    }
		
		InstallApk();
	}

	private static void ForceApk()
	{
		CreatAndStartThread();
	}
	
	private static Thread m_downloadThread;
	/// <summary>
	/// Each call starts a new thread and replaces the stored reference that OnApplicationQuit
	/// aborts.
	/// </summary>
	private static void CreatAndStartThread()
	{
		m_downloadThread = new Thread(Start);
		m_downloadThread.Start();
	}

	/// <summary>
	/// Runs on the download thread; exceptions set the error state and are logged rather than
	/// propagated.
	/// </summary>
	public static void Start()
	{
		try
		{
			DownloadApk();
		}
		catch (System.Exception e)
		{
			m_updateApkState = state.error;
			CLog.LogError("Download APK Error :" + e.Message + "; Stack :" + e.StackTrace);
		}

	}
	
	private static bool DownloadApk()
	{
		if (sourceURL == null || string.IsNullOrEmpty(sourceURL))
		{
			m_updateApkState = state.cancelInstall;
		    return false;
		}
		
		m_updateApkState = state.loading;
		// Reads and writes use a 1 MiB buffer.
		const int bufferSize = 1048576;
		long totalSizeOfStream = 0;
		long startPosition = 0;
		
	    if (!Directory.Exists(destinationPath))
	    {
	        Directory.CreateDirectory(destinationPath);
	    }
	    
		// The existing file's length is the resume offset; with no file, the completion flag is
		// reset.
		if (File.Exists(getFullPath))
		{
			FileInfo upFileInfo = new FileInfo(getFullPath);
			startPosition = upFileInfo.Length;
		}
		else
		{
			downloadComplete = false;
		}
		
		// A file already marked complete is not fetched again.
		if (downloadComplete)
		{
			return true;
		}
		
	    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(sourceURL);
		// The range starts at the resume offset, so ContentLength is the remaining byte count. For
		// example, 4,000,000 bytes on disk and 6,000,000 remaining give a progress denominator of
		// 10,000,000. The offset is cast to int.
		webRequest.AddRange((int)startPosition);
		HttpWebResponse response = null;
		Stream theStream = null;
		FileStream theFileStream = null;
		try
		{
		response = (HttpWebResponse)webRequest.GetResponse();
		totalSizeOfStream = response.ContentLength;
		theStream = response.GetResponseStream();
		CRC32.Crc32 crc = new CRC32.Crc32();
		if (startPosition > 0)
		{
			// The CRC must cover the whole file, so the bytes already on disk are hashed first,
			// and the progress value moves during that pass as well.
			InitCrcByStream(crc, getFullPath, totalSizeOfStream + startPosition);
			theFileStream = new FileStream(getFullPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
		}
		else
		{
			theFileStream = new FileStream(getFullPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
		}
		
		int bytesSize;
		byte[] downloadBuffer = new byte[bufferSize];
		long totalLength = startPosition;
		
		// Set before the loop so that Update installs once downloadComplete turns true at the end.
		m_existNewVerson = true;	
		downloadComplete = false;

		while ((bytesSize = theStream.Read(downloadBuffer, 0, downloadBuffer.Length)) > 0)
		{
			theFileStream.Write(downloadBuffer, 0, bytesSize);
			//progress
			totalLength += (long)bytesSize;
			m_downloadProgress = (float)totalLength / (float)(totalSizeOfStream + startPosition);
			crc.Update(downloadBuffer, 0, bytesSize);
		}
		
		// A mismatch is only logged here; InstallApk acts on it through s_crcSuccess.
		verifyCrc(crc.Value);

		theStream.Close();
		theFileStream.Close();
		}
		finally
		{
			if (theStream != null) theStream.Close();
			if (theFileStream != null) theFileStream.Close();
			if (response != null) response.Close();
		}
		// Reached only without an exception; a failure leaves downloadComplete false and keeps the
		// partial file for a later resume.
		m_updateApkState = state.loadingFinished;
		downloadComplete = true;
		return true;
	}
	
	private static void InstallApk()
	{
		try
		{
			// With an expected CRC that wasn't matched, installation is refused, the download
			// folder is cleared and a new version request is made.
			if (s_crcCode > 0 && !s_crcSuccess)
			{
				m_updateApkState = state.cancelInstall;
				CrcVerifyFail();
				return;
			}
			
			m_updateApkState = state.installing;
			
			object[] parm = {getFullPath};
			AndroidJavaClass jo = new AndroidJavaClass("com.belnera.SmashActivity");
			jo.CallStatic("InstallApk", parm);
		}
		catch (System.Exception e)
		{
			m_updateApkState = state.error;
			CLog.LogError("install " + destinationPath + "/" + apkName + " failed: " + e.Message);
		}
    }
	
	private static void Load()
	{
		try
		{
			// PlayerPrefs returns an empty string for a missing key, so bool.Parse throws; the
			// flag then keeps its current value and only a log line is written.
			m_downloadComplete = bool.Parse(PlayerPrefs.GetString(DOWNLOAD_APK_FINISHED));
		}
		catch (System.Exception e)
		{
			CLog.Log("Load download_apk_finished failed: " + e.Message);
		}
	}
	
	private static void Save()
	{
		PlayerPrefs.SetString(DOWNLOAD_APK_FINISHED, m_downloadComplete.ToString());
	}
	
    void OnDisable()
	{
		Save();
	}
	
	/// <summary>
	/// Aborts an active download on quit; the partial file stays on disk for a resume.
	/// </summary>
	void OnApplicationQuit()
	{
		if (m_downloadThread == null)
		{
			return;
		}
			
		if (m_downloadThread.IsAlive)
		{
			m_downloadThread.Abort();
		}
	}
	
	/// <summary>
	/// On resuming while still in installing (the installer was shown but the app continued), the
	/// install counts as cancelled: forced updates quit the app, others notify the caller.
	/// </summary>
	void OnApplicationPause(bool pause)
	{
		if (pause == false)
		{
			if (m_updateApkState == state.installing)
			{
				m_updateApkState = state.cancelInstall;
			    if(m_forceUpdate)
			    {
			        Application.Quit();
			    }
			    else if (downloadCallBack != null)
		        {
		            downloadCallBack();
		        }
			}
		}
	}
	
	private static void InitCrcByStream(CRC32.Crc32 crc, string path, long totalSize)
	{
	    // Hashes the existing file from the start in 4096-byte chunks, reporting progress against
	    // the expected total size.
	    using (var fs = new System.IO.FileStream(getFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
	    {
        if (fs == null)
        {
			throw new ArgumentNullException("stream");
		}

		if (!fs.CanRead) 
		{
			throw new ArgumentException("stream is not readable.");
		}
		
		fs.Position = 0;
		int length = 0;
		byte[] byt = new byte[4096];
		int size =0;
		while ((size = fs.Read(byt, 0, byt.Length)) != 0)
		{
			crc.Update(byt, 0, size);
			length += size;
			m_downloadProgress = (float)length / (float)totalSize;
		}
		fs.Position = 0;
		fs.Close();
	    }
	}
	
	/// <summary>
	/// The result is compared with s_crcCode; only a match sets s_crcSuccess, which is never
	/// cleared here.
	/// </summary>
	private static void verifyCrc(long clientCrc)
	{
		if (clientCrc == s_crcCode)
		{
		    s_crcSuccess = true;
		}
		else
		{    
		    CLog.LogWarning("APK verification failed! Client crcCode = " + clientCrc + " and server crcCode=" + s_crcCode);	    
		}
	}
	
	/// <summary>
	/// Sets s_crcReDownLoad so that the prompts raised by the repeated version request show the CRC
	/// failure text.
	/// </summary>
	private static void CrcVerifyFail()
	{
	    DeleteApk();
	    s_crcReDownLoad = true;
	    GameCore.Instance.RequestVersionInternal();
	}
}
