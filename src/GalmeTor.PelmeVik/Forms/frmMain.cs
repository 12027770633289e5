/*
 * Runs the main window's startup, self-update and session-ending logic. FormLoad writes marker
 * files in the local Prog folder, downloads helper files when the internet is reachable, starts
 * the folder watchers, resets the login controls, starts a background connection test and hooks
 * the shared static update timer to CheckForUpdates. ControllaAggiornamenti first refreshes the
 * AutoUpdater library itself, restarting the program after a successful download, and only then
 * starts the update check. DisconnettiSessione ends the remote session over a JSON POST or a SOAP
 * call, depending on the user's cloud type, and may start ForzaDisconnessione on _thread, which
 * reads _launcherChiuso to decide whether to act. EnableLogin and DisableLogin switch the controls
 * and the shared Utils.SessioneAttiva flag between the logged-out and connected states.
 */
using AutoUpdaterDotNET;
using GalmeTor.PelmeVik.Controller;
using GalmeTor.PelmeVik.PelmeVikService;
using GalmeTor.PelmeVik.ObjectModel;
using GalmeTor.PelmeVik.Properties;
using GalmeTor.PelmeVik.Utils;
using MiveRix.RegistryUtils;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
namespace GalmeTor.PelmeVik.Forms
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// Returns at once in debug builds. Otherwise it repairs an interrupted library swap, then
    /// checks the AutoUpdater library's version and either replaces it and restarts, or marks it
    /// current. The updater options are set after that, and the feed check runs unless the
    /// executable folder holds BloccaUpdate.gb.
    /// </summary>
    private void ControllaAggiornamenti()
    {
      if (Pragma.IsDebug)
        return;
      // A .Old copy with no live library means an earlier swap stopped halfway, so it is moved
      // back before the version check below tries to load it.
      if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Old") && !File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll"))
      {
        try
        {
          File.Move(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Old", Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll");
        }
        catch (Exception ex)
        {
          Trace.TraceInformation("ControllaAggiornamenti error: " + ex.StackTrace);
        }
      }
      bool dllAggiornata = false;
      try
      {
        // Removes the backup from an earlier swap so the rename below can reuse the .Canc name;
        // File.Delete does not throw when that file is absent.
        File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Canc");
        // MinorRevision is the low 16 bits of the Revision field, so a library versioned x.y.z.0
        // gives 0 and takes the download path, while x.y.z.1 keeps the current file.
        if (Assembly.LoadFrom(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll").GetName().Version.MinorRevision < 1)
        {
          File.Move(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll", Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Canc");
          new WebClient().DownloadFile("https://downloads.example/ftpnet/-update-/AutoUpdater.NET.dll", Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll");
          // If the download produced no file, the saved .Canc copy is copied back so that a usable
          // library stays in place.
          if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll"))
          {
            File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Canc", Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll");
          }
          else
          {
            File.Create("C:\\GBCloud\\Prog\\MultiInstanceTMP.gb").Dispose();
            // Restart launches a new instance, then this one ends: through Application.Exit when a
            // message loop is running, otherwise through Environment.Exit with code 1.
            Application.Restart();
            if (Application.MessageLoop)
              Application.Exit();
            else
              Environment.Exit(1);
          }
        }
        else
          dllAggiornata = true;
      }
      catch (Exception)
      {
        // Any failure in the load, move or download lands here. If the live library is missing but
        // the .Canc copy exists, the copy is restored, and execution continues below with
        // dllAggiornata still false.
        if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll") && File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Canc"))
          File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll.Canc", Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoUpdater.NET.dll");
      }
      // Updater options are set on every path, including after a failed swap; AgganciaEvento runs
      // only when the version check passed without a download.
      AutoUpdater.LetUserSelectRemindLater = false;
      AutoUpdater.OpenDownloadPage = false;
      AutoUpdater.CurrentCulture = CultureInfo.CreateSpecificCulture("it-IT");
      if (dllAggiornata)
        this.AgganciaEvento();
      // The marker blocks only the feed check: the options and the event hookup above still apply.
      if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\BloccaUpdate.gb"))
        return;
      // Uses the same XML feed that CheckForUpdates polls every ten minutes.
      AutoUpdater.Start(xmlUrlUltimaVersione);
    }

    /// <summary>
    /// Creates the UseWebView2.gb marker once a user is known. A null user leaves things unchanged,
    /// and any file error is swallowed.
    /// </summary>
    private void ControllaBetaWebView2(UtenteCloud utente)
    {
      try
      {
        if (utente == null)
          return;
        if (!File.Exists("C:\\GBCloud\\Prog\\UseWebView2.gb"))
          File.Create("C:\\GBCloud\\Prog\\UseWebView2.gb").Dispose();
      }
      catch (Exception)
      {
      }
    }

    private void ControllaMessaggio()
    {
    }

    /// <summary>
    /// Rewrites Risoluzione.gb with the primary monitor size in the form WidthxHeight, for example
    /// 1920x1080. If the size lookup fails, the file is written empty, because
    /// GetRisoluzioneMonitorPrincipale returns an empty string. Errors here are swallowed.
    /// </summary>
    private void CtrlRisoluzione()
    {
      try
      {
        if (File.Exists("C:\\GBCloud\\Prog\\Risoluzione.gb"))
          File.Delete("C:\\GBCloud\\Prog\\Risoluzione.gb");
        File.WriteAllText("C:\\GBCloud\\Prog\\Risoluzione.gb", this.GetRisoluzioneMonitorPrincipale());
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Puts the form in the connected state: credentials are locked, the end-session button is
    /// shown, the session timer runs and the shared flag is set. EnableLogin is its mirror, so a
    /// control handled here must also be handled there.
    /// </summary>
    private void DisableLogin()
    {
      this.txtUtente.Enabled = false;
      this.txtPassword.Enabled = false;
      this.cmdLogin.Visible = false;
      this.cmdTerminaSessione.Visible = true;
      this.chkSavePassword.Enabled = false;
      this.picIsOn.Image = Resources.connected;
      this.lblStatoConnessione.Text = "Connesso";
      this.lblStatoConnessione.ForeColor = Color.Green;
      this.timerCheckSession.Enabled = true;
      Utils.Utils.SessioneAttiva = true;
      this.picMostraPassword.Visible = false;
    }

    /// <summary>
    /// The user can cancel while a backup download runs (unless the disconnect is forced) or while
    /// the IsaAperti marker exists. The form returns to logged out only on an OK reply, or in
    /// assistance mode. Every failure, including an exception, closes the splash, resets the cursor
    /// and shows the same error box.
    /// </summary>
    private void DisconnettiSessione(bool forzadisconnessione = false)
    {
      try
      {
        // forzadisconnessione skips only this backup prompt; the open-application prompt below is
        // still shown.
        if (this._scaricamentoInCorso && !forzadisconnessione && MessageBox.Show(this, "E' in corso lo scaricamento di un backup, annullare l'operazione?", "GB Cloud Start", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          return;
        if (File.Exists(this._fileIsaAperti))
        {
          if (MessageBox.Show(this, "Attenzione!!!\n\nSi sta terminando la sessione, ma l'applicazione ISA sembra essere aperta.\n\nPer evitare la perdita della posizione eventualmente creata è necessario prima chiudere l'applicazione o la ditta all'interno del software GB.\n\nSuccessivamente sarà possibile terminare la sessione senza problematiche.\n\nTerminare comunque la sessione?", "GB Cloud Start", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          {
            Utils.Utils.ScriviLogV2("DisconnettiSessione: file IsaAperti.gb presente, chiusura annullata " + DateTime.Now.ToString());
            return;
          }
          Utils.Utils.ScriviLogV2("DisconnettiSessione: file IsaAperti.gb presente e forzata chiusura dall'utente " + DateTime.Now.ToString());
          try
          {
            // The marker is removed once the user confirms, so the next disconnect does not ask
            // again.
            File.Delete(this._fileIsaAperti);
          }
          catch (Exception)
          {
          }
        }
        // The comparison ignores case and surrounding spaces, so " Azure " selects this REST
        // branch too.
        if (this._user.TipoCloud.Trim().ToLower().Equals("azure") || this._user.TipoCloud.Trim().ToLower().Equals("galmetor"))
        {
          Cursor.Current = Cursors.WaitCursor;
          // Both branches save the session data with the same arguments before the remote
          // connection is closed.
          this.MappaDatiPerSalvataggioSessione(0, false);
          // In this branch the launcher is cast to frmLauncherAzure, and the connection is treated
          // as open only when Connected prints as "1".
          if (this._launcher != null && ((frmLauncherAzure) this._launcher).Rc.Connected.ToString() == "1")
            ((frmLauncherAzure) this._launcher).Rc.RequestClose();
          SplashForm.OpenWithCursor(Costanti.Msg.DisconnessioneInCorso);
          // The URL combines the protocol and domain-controller address chosen for this user with
          // the servicemethod1 path.
          HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(ControlloDomainController.GetProtocollo(this._user.TipoCloud.Trim().ToLower()) + ControlloDomainController.GetIpDcGiusto(this._user) + "/CloudServices/api/cloud/servicemethod1");
          // In assistance mode no request is sent at all; the form is simply switched back to
          // logged out.
          if (ModalitaAvvio.Assistenza)
          {
            this.EnableLogin();
          }
          else
          {
            // The body is built by string concatenation as {"Param1": ..., "Param2": ...}, with
            // the username and password each AES-encrypted using the shared key. ContentLength
            // below is the ASCII byte count, and it must match the bytes written to the request
            // stream.
            string command = "{" + ("\"Param1\": \"" + AESUtils.Crypto.EncryptStringAES(this._user.Username, this._sharedSecret) + "\", \"Param2\": \"" + AESUtils.Crypto.EncryptStringAES(this._user.Password, this._sharedSecret) + "\"") + "}";
            byte[] bytes = Encoding.ASCII.GetBytes(command);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.ContentLength = bytes.Length;
            using (Stream requestStream = httpWebRequest.GetRequestStream())
              requestStream.Write(bytes, 0, bytes.Length);
            using (HttpWebResponse response = (HttpWebResponse) httpWebRequest.GetResponse())
            {
              using (Stream responseStream = response.GetResponseStream())
              {
                using (StreamReader streamReader = new StreamReader(responseStream))
                {
                  if (response.StatusCode == HttpStatusCode.OK)
                  {
                    // The body must be exactly the JSON string "OK", quotes included; any other
                    // text counts as a failure.
                    if (streamReader.ReadToEnd() == "\"OK\"")
                      this.EnableLogin();
                    else
                    {
                      SplashForm.CloseWithCursor();
                      Cursor.Current = Cursors.Default;
                      MessageBox.Show(this, "Si è verificato un errore durante la disconnessione!", "GB Cloud Start", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                  } else
                  {
                    SplashForm.CloseWithCursor();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(this, "Si è verificato un errore durante la disconnessione!", "GB Cloud Start", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  }
                }
              }
            }
          }
          // Reached by every path of this branch that did not throw, so the splash and cursor are
          // reset and the launcher reference is dropped even when the server refused.
          SplashForm.CloseWithCursor();
          Cursor.Current = Cursors.Default;
          if (this._launcher != null)
            this._launcher = null;
        }
        else
        {
          Cursor.Current = Cursors.WaitCursor;
          this.MappaDatiPerSalvataggioSessione(0, false);
          // The SOAP branch prepares the same way, but it uses the launcher's Rc directly, without
          // a cast.
          if (this._launcher != null && this._launcher.Rc.Connected.ToString() == "1")
            this._launcher.Rc.RequestClose();
          SplashForm.OpenWithCursor(Costanti.Msg.DisconnessioneInCorso);
          PelmeVikServiceSoapClient cloudStartServiceSoapClient = new PelmeVikServiceSoapClient();
          // The endpoint is plain http on the user's CloudIpAddress.
          cloudStartServiceSoapClient.Endpoint.Address = new EndpointAddress(string.Format("http://{0}/CloudServices/PelmeVikService.asmx", this._user.CloudIpAddress));
          ServiceMethod1Request request = new ServiceMethod1Request();
          request.Req = new RequestModel();
          request.Req.Param1 = AESUtils.Crypto.EncryptStringAES(this._user.Username, this._sharedSecret);
          // The password is taken from the text box when it holds text, otherwise from the stored
          // user.
          request.Req.Param2 = AESUtils.Crypto.EncryptStringAES(this.txtPassword.Text.Length > 0 ? this.txtPassword.Text : this._user.Password, this._sharedSecret);
          // On a forced disconnect the watcher thread starts before Close. It checks
          // _launcherChiuso after ten seconds, and that flag is set only once Close returns, so
          // the watcher acts only if Close takes longer than that.
          if (this._launcher != null)
          {
            if (forzadisconnessione)
            {
              this._thread = new Thread(this.ForzaDisconnessione);
              this._thread.Start();
            }
            this._launcher.Close();
            this._launcherChiuso = true;
            this._launcher = null;
          }
          // The service is called only after the launcher has been closed, and its ReturnMessage
          // must equal "OK" for the form to return to logged out.
          ServiceMethod1Response serviceMethod1Response = cloudStartServiceSoapClient.ServiceMethod1(request);
          Cursor.Current = Cursors.Default;
          SplashForm.CloseWithCursor();
          if (serviceMethod1Response.ReturnMessage == "OK")
            this.EnableLogin();
          else
            MessageBox.Show(this, "Si è verificato un errore durante la disconnessione!", "GB Cloud Start", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      catch (Exception ex)
      {
        Trace.TraceInformation("Errore durante la disconnessione " + DateTime.Now.ToString() + " " + ex.StackTrace);
        SplashForm.CloseWithCursor();
        Cursor.Current = Cursors.Default;
        MessageBox.Show(this, "Si è verificato un errore durante la disconnessione!", "GB Cloud Start", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void EnableLogin()
    {
      this.txtUtente.Enabled = true;
      this.txtPassword.Enabled = true;
      this.cmdLogin.Visible = true;
      this.cmdTerminaSessione.Visible = false;
      this.chkSavePassword.Enabled = true;
      this.picIsOn.Image = Resources.disconnected;
      this.lblStatoConnessione.Text = "Disconnesso";
      this.lblStatoConnessione.ForeColor = Color.Red;
      this.timerCheckSession.Enabled = false;
      Utils.Utils.SessioneAttiva = false;
      this.picMostraPassword.Visible = true;
    }

    /// <summary>
    /// Most steps sit in their own try block with an empty catch, so one failing file or network
    /// operation does not stop the steps after it.
    /// </summary>
    private void FormLoad()
    {
      this.lblVersion.Text = "ver: " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace("1.0.0.", string.Empty);
      try
      {
        File.Create("C:\\GBCloud\\Prog\\VersioneGbWebBrowser.gb").Dispose();
      }
      catch (Exception)
      {
      }
      try
      {
        if (File.Exists(this._fileIsaAperti))
          File.Delete(this._fileIsaAperti);
      }
      catch (Exception)
      {
      }
      // Internet availability is checked once and stored here; the downloads below and
      // GetDataBackup read this value.
      this._connessioneOK = this.IsInternetAvailable();
      if (!this._connessioneOK)
        this.AggiornaUiGrafico(0);
      // Creates, or truncates to empty, GBCloudSyncStarted.gb next to the executable.
      new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + "\\GBCloudSyncStarted.gb").Close();
      try
      {
        if (File.Exists("C:\\GBCloud\\Messaggi\\ChiusuraGbPerUpdate.Msg"))
          File.Delete("C:\\GBCloud\\Messaggi\\ChiusuraGbPerUpdate.Msg");
        if (File.Exists("C:\\GBCloud\\Prog\\ChiusuraGbPerUpdate.Ok"))
          File.Delete("C:\\GBCloud\\Prog\\ChiusuraGbPerUpdate.Ok");
        using (FileStream fileStream = File.Create("C:\\GBCloud\\Prog\\VersionGbCloud.gb"))
        {
          char[] chars = Application.ProductVersion.ToCharArray();
          fileStream.Write(Encoding.UTF8.GetBytes(chars), 0, chars.Length);
        }
        // The 7-Zip helper library is downloaded only when it is missing and the connection check
        // passed.
        if (!File.Exists(this._pathDllSevenZipSharp) && this._connessioneOK)
          new WebClient().DownloadFile(this._pathServerDllSevenZipSharp, this._pathDllSevenZipSharp);
      }
      catch (Exception)
      {
      }
      if (this._connessioneOK)
      {
        try
        {
          using (WebClient webClient = new WebClient())
          {
            // All three downloads share one try block, so a failure in the first one also skips
            // the zip and WordPad downloads.
            webClient.DownloadFile(this._pathSelFileDaCloudRemote, this._pathSelFileDaCloudLocal);
            this.ScaricaEScompattaFile();
            this.ScaricaFilesWordPad();
          }
        }
        catch (Exception)
        {
        }
      }
      if (File.Exists("C:\\GBCloud\\Prog\\disablewatcher.gb"))
      {
        try
        {
          File.Delete("C:\\GBCloud\\Prog\\disablewatcher.gb");
        }
        catch
        {
        }
      }
      this.notifyIcon.Text = "PelmeVik";
      this.notifyIcon.Visible = true;
      // Each watcher receives this form and its configured folder. Only the messages and download
      // folders are created first if missing; fsw takes its path from application settings, not
      // from Opz.
      this._controllaFile.Run(this, this.Opz.Opzioni.PathFilePDF);
      this._controllaTelematici.Run(this, this.Opz.Opzioni.PathFileTelematici);
      if (!Directory.Exists(this.Opz.Opzioni.PathFileMessaggi))
        Directory.CreateDirectory(this.Opz.Opzioni.PathFileMessaggi);
      this._controllaMessaggi.Run(this, this.Opz.Opzioni.PathFileMessaggi);
      this.fsw.Path = Settings.Default.PathFileMessaggi;
      this._controllaFatturaElettronica.Run(this, this.Opz.Opzioni.PathFatturaElettronica);
      if (!Directory.Exists(this.Opz.Opzioni.PathDownload))
        Directory.CreateDirectory(this.Opz.Opzioni.PathDownload);
      this._controllaDownload.Run(this, this.Opz.Opzioni.PathDownload);
      this._controllaSupporto.Run(this, this.Opz.Opzioni.PathFileSupporto);
      this._controllaServiziMassiviAde.Run(this, this.Opz.Opzioni.PathFileServiziMassiviAde);
      try
      {
        // Kills only the first process named gbcloudprint, compared case-insensitively. The
        // registry read shares this try block, so if the kill throws, the idle-minutes value is
        // not read.
        foreach (Process process in Process.GetProcesses())
        {
          if (process.ProcessName.ToLower() == "gbcloudprint")
          {
            process.Kill();
            break;
          }
        }
        RegistryWrapper registryWrapper = new RegistryWrapper();
        // A null registry value converts to 0, while a non-numeric value throws and leaves
        // _minutiInattivita unchanged.
        this._minutiInattivita = Convert.ToInt32(registryWrapper.Read("GBMinutiInattivita"));
      }
      catch (Exception)
      {
      }
      try
      {
        if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\GBCloudPrint.exe"))
          File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\GBCloudPrint.exe");
        if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\GBCloudPrint.lnk"))
          File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\GBCloudPrint.lnk");
      }
      catch (Exception)
      {
      }
      // The login controls are reset before stored credentials are checked. The connection test
      // runs on a background thread, so it does not block the window or keep the process alive.
      this.EnableLogin();
      this.CheckForStoredCredential();
      new Thread(this.TestConnessione)
      {
        IsBackground = true
      }.Start();
      OperatingSystem osVersion = Environment.OSVersion;
      // Major version 6 with a minor version below 2 covers 6.0 and 6.1, that is Windows 7 and
      // earlier; Windows 8 is 6.2.
      if (osVersion.Version.Major == 6 && osVersion.Version.Minor < 2)
        MessageBox.Show(this, "E' stato rilevato un sistema operativo non più supportato da Microsoft (Windows 7).\n\nPrima di continuare è necessario accertarsi che siano stati effettuati tutti gli aggiornamenti di Windows.\n\nIn caso contrario il GBCloud potrebbe non funzionare correttamente.\n\nSi ricorda che GalmeTor non garantisce più aggiornamenti ed assistenza per questo sistema operativo dopo il 31/05/2023. Si invita pertanto ad aggiornare il sistema operativo ad una versione successiva (consigliato Windows 11).", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      // The assistance checkbox appears only if the marker file exists and the public IP matches
      // one of the two configured internal addresses; any lookup error keeps it hidden.
      if (File.Exists(this._fileAccediComeAssistenzaGB))
      {
        try
        {
          string ipAddressV2 = GetIPAddressV2();
          if (ipAddressV2 == this._indirizzoIPinterno || ipAddressV2 == this._indirizzoIPinterno2)
            this.chkAssistenzaGB.Visible = true;
        }
        catch (Exception)
        {
        }
      }
      // The handler is added on each FormLoad call and fires every 600000 ms (ten minutes). With
      // no synchronizing object set, Elapsed is raised on a thread-pool thread.
      _timerUpdate.Elapsed += (sender, e) => this.CheckForUpdates(this._currentVersion);
      _timerUpdate.Start();
    }

    /// <summary>
    /// Each entry is a host and path without a scheme and is downloaded over https into the
    /// destination folder. Example: for host/dir/Tools.zip, the method saves Tools.zip, deletes a
    /// file named Tools, extracts the zip and deletes it. Errors are written to the console, and
    /// the loop moves on to the next entry.
    /// </summary>
    public void ScaricaEScompattaFile()
    {
      if (!Directory.Exists(this._cartellaDiDestinazione))
        Directory.CreateDirectory(this._cartellaDiDestinazione);
      foreach (string fileDaScaricareSempre in this._listaFileDaScaricareSempre)
      {
        try
        {
          string fileName = Path.GetFileName(fileDaScaricareSempre);
          string zipPath = Path.Combine(this._cartellaDiDestinazione, fileName);
          using (WebClient webClient = new WebClient())
            webClient.DownloadFile("https://" + fileDaScaricareSempre, zipPath);
          string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
          string path = Path.Combine(this._cartellaDiDestinazione, fileNameWithoutExtension);
          if (File.Exists(path))
          {
            try
            {
              File.Delete(path);
              Console.WriteLine("File " + fileNameWithoutExtension + " eliminato con successo.");
            }
            catch (Exception ex)
            {
              Console.WriteLine("Errore durante l'eliminazione del file " + fileNameWithoutExtension + ": " + ex.Message);
            }
          }
          try
          {
            // The two-argument ExtractToDirectory throws if an extracted file already exists; in
            // that case the error is logged and the zip stays on disk.
            ZipFile.ExtractToDirectory(zipPath, this._cartellaDiDestinazione);
            Console.WriteLine("File " + fileName + " estratto con successo.");
            File.Delete(zipPath);
          }
          catch (InvalidDataException)
          {
            Console.WriteLine("Il file non è un archivio ZIP valido.");
          }
          catch (Exception ex)
          {
            Console.WriteLine("Errore durante l'estrazione del file " + fileName + ": " + ex.Message);
          }
        }
        catch (Exception ex)
        {
          Console.WriteLine("Errore durante il download o l'estrazione di " + fileDaScaricareSempre + ": " + ex.Message);
        }
      }
    }

    /// <summary>
    /// Mirrors the server's Wordpad folder. The known prefix is stripped, so the rest of the entry
    /// becomes a relative path under the local folder, and missing subfolders are created. A file
    /// is downloaded only when its target is missing; for a zip, the target is the name without
    /// .zip.
    /// </summary>
    public void ScaricaFilesWordPad()
    {
          string cartelladiDestinazione = "C:\\GBCloud\\Prog\\Wordpad";
      if (!Directory.Exists(cartelladiDestinazione))
      {
        Directory.CreateDirectory(cartelladiDestinazione);
      }

      using (WebClient webClient = new WebClient())
      {
        foreach (string fileServer in this._listaFileWordpadServer)
        {
          string nomeFile = fileServer.Replace("downloads.example/ftpnet/Prog/Wordpad/", "");
          string zipPath = Path.Combine(cartelladiDestinazione, nomeFile);
          string directoryName = Path.GetDirectoryName(zipPath);
          if (!Directory.Exists(directoryName))
          {
            Directory.CreateDirectory(directoryName);
          }
          string path = zipPath;
          if (Path.GetExtension(zipPath).ToLower() == ".zip")
          {
            // Example: lang/it.zip is checked as Wordpad\lang\it. If that file is absent, it.zip
            // is downloaded into lang, extracted there and then deleted.
            path = Path.Combine(directoryName, Path.GetFileNameWithoutExtension(zipPath));
          }
           if (!System.IO.File.Exists(path))
          {
            try
            {
              webClient.DownloadFile("https://" + fileServer, zipPath);
                Console.WriteLine("Scaricato: " + nomeFile);
                if (Path.GetExtension(zipPath).ToLower() == ".zip")
                {
                  ZipFile.ExtractToDirectory(zipPath, directoryName);
                  Console.WriteLine("Scompattato: " + nomeFile);
                  System.IO.File.Delete(zipPath);
                }
            }
            catch (Exception ex)
            {
              Console.WriteLine("Errore durante il download o l'estrazione di " + nomeFile + ": " + ex.Message);
            }
          }
          else
          {
            Console.WriteLine(nomeFile + " già presente senza .zip.");
          }
        }
      }
    }

    /// <summary>
    /// The timer is stopped while the feed is read and started again in finally, so a slow request
    /// never overlaps the next tick and the cycle resumes even after an error. The version is read
    /// from the feed root's version element.
    /// </summary>
    private void CheckForUpdates(string currentVersion)
    {
      try
      {
        _timerUpdate.Stop();
        using (WebClient webClient = new WebClient())
        {
          string ultimaVersione = XDocument.Parse(webClient.DownloadString(xmlUrlUltimaVersione)).Root.Element("version").Value;
          Console.WriteLine("Ultima versione disponibile: " + ultimaVersione);
          if (IsNewVersionAvailable(currentVersion, ultimaVersione))
            MessageBox.Show(this, "È disponibile una nuova versione dell'applicazione, chiudere e riaprire PelmeVik per installare l'ultima versione.", "GB - Aggiornamento disponibile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine("Errore durante il controllo degli aggiornamenti: " + ex.Message);
      }
      finally
      {
        _timerUpdate.Start();
      }
    }

    /// <summary>
    /// Uses System.Version ordering, so 1.2.10 is newer than 1.2.9, and a missing part counts as
    /// lower, so 1.2.0 is newer than 1.2. A string that cannot be parsed throws, and
    /// CheckForUpdates catches it.
    /// </summary>
    private static bool IsNewVersionAvailable(string currentVersion, string latestVersion)
    {
      return new Version(latestVersion) > new Version(currentVersion);
    }

    /// <summary>
    /// Returns the text between "Address: " and the last "&lt;/body&gt;" of the IP-check page. If
    /// those markers are missing, Substring can throw; the caller in FormLoad catches that.
    /// </summary>
    private static string GetIPAddressV2()
    {
      string risposta = "";
      using (WebResponse response = WebRequest.Create("http://checkip.dyndns.org/").GetResponse())
      {
        using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
        {
          risposta = streamReader.ReadToEnd();
        }
      }
      int inizio = risposta.IndexOf("Address: ") + 9;
      int fine = risposta.LastIndexOf("</body>");
      risposta = risposta.Substring(inizio, fine - inizio);
      return risposta;
    }

    /// <summary>
    /// Runs on _thread started by DisconnettiSessione. It spins on a Stopwatch for ten seconds and
    /// returns if the launcher was closed in the meantime. Otherwise, for each process whose main
    /// module name contains the given name, it posts a notice, removes the three update-handshake
    /// files and kills the process.
    /// </summary>
    private void ForzaDisconnessione()
    {
      Stopwatch stopwatch = new Stopwatch();
      stopwatch.Start();
      do
      {
      }
      while (stopwatch.ElapsedMilliseconds < 10000L);
      if (this._launcherChiuso)
        return;
      foreach (Process process in Process.GetProcesses())
      {
        try
        {
          if (process.MainModule.ModuleName.Contains("PelmeVik"))
          {
            // BeginInvoke queues the message box on the form's thread, because this method runs on
            // a worker thread.
            this.BeginInvoke(new Action(() => MessageBox.Show(this, "La sessione è stata disconnessa su richiesta di un altro utente per eseguire la procedura di Update.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation)));
            try
            {
              File.Delete("c:\\gbcloud\\messaggi\\AnnullatoChiusuraGbPerUpdate.gb");
              File.Delete("c:\\gbcloud\\messaggi\\ChiusuraGbPerUpdate.Msg");
              File.Delete("c:\\gbcloud\\prog\\ChiusuraGbPerUpdate.Ok");
            }
            catch (Exception)
            {
            }
            process.Kill();
          }
        }
        catch (Win32Exception)
        {
        }
      }
      this._thread.Abort();
    }

    /// <summary>
    /// Returns an empty string when offline. The text before ';' is ignored, and the part after it
    /// is a ':'-separated list of day numbers from 1 (Monday) to 7 (Sunday).
    /// </summary>
    private string GetDataBackup(string schedulazione)
    {
      if (!this._connessioneOK)
        return string.Empty;
      try
      {
        string dataBackup = string.Empty;
        // the nearest of the listed days is the next backup
        int prossimo = 7;
        if (schedulazione.Length > 0)
        {
          string[] parti = schedulazione.Split(';');
          // The split must yield at least two items, so ";1:" is accepted but ";1" returns empty.
          // Empty items are skipped.
          if (parti.Length > 1)
          {
            string[] giorni = parti[1].Split(':');
            if (giorni.Length > 1)
            {
              // Example: if today is Monday and the list is 3:5, day 3 matches at offset 2, and
              // day 5 at offset 4 is not nearer, so Wednesday's short date is returned.
              foreach (string giorno in giorni)
              {
                if (!string.IsNullOrEmpty(giorno))
                {
                  for (int index = 0; index <= 6; ++index)
                  {
                    DateTime dateTime = DateTime.Now.AddDays(index);
                    // DayOfWeek.ToString gives the English enum name in any culture, which matches
                    // the names GetGiornoSettimana returns. A day number that does not parse
                    // throws, and the method then returns empty.
                    if (index < prossimo && dateTime.DayOfWeek.ToString() == this.GetGiornoSettimana(Convert.ToInt32(giorno)))
                    {
                      prossimo = index;
                      dataBackup = dateTime.ToShortDateString();
                      break;
                    }
                  }
                }
              }
            }
          }
        }
        return dataBackup;
      }
      catch (Exception)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Maps 1 to 7 onto Monday to Sunday; any other number gives an empty string, which never
    /// matches a DayOfWeek name.
    /// </summary>
    private string GetGiornoSettimana(int pGiornoBackup)
    {
      string giorno = string.Empty;
      try
      {
        switch (pGiornoBackup)
        {
          case 1:
            giorno = "Monday";
            break;
          case 2:
            giorno = "Tuesday";
            break;
          case 3:
            giorno = "Wednesday";
            break;
          case 4:
            giorno = "Thursday";
            break;
          case 5:
            giorno = "Friday";
            break;
          case 6:
            giorno = "Saturday";
            break;
          case 7:
            giorno = "Sunday";
            break;
        }
      }
      catch (Exception)
      {
        return string.Empty;
      }
      return giorno;
    }

    /// <summary>
    /// Formats the primary display size as WidthxHeight; any exception produces an empty string.
    /// </summary>
    private string GetRisoluzioneMonitorPrincipale()
    {
      try
      {
        Size displayResolution = GetDisplayResolution();
        return displayResolution.Width.ToString() + "x" + displayResolution.Height.ToString();
      }
      catch (Exception)
      {
      }
      return string.Empty;
    }
  }
}
