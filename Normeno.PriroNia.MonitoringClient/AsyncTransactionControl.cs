/*
 * Hosts one background transaction inside a WinForms control and covers a parent control with
 * full-size "gag" panels for its progress and failures. RunTransaction shows the downloading gag
 * and starts the worker, which calls the overridable DoTransaction off the UI thread. Each
 * exception type maps to a gag or a flag on the main form. When the worker finishes, the
 * downloading gag is removed and CompleteTransaction receives the success flag. The success and
 * firstTime fields are shared between the worker thread and the UI-thread handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using Normeno.PriroNia.MonitoringClientRemoting;
using System.Net;

namespace Normeno.PriroNia.MonitoringClient
{
    public class AsyncTransactionControl : UserControl
    {
        private ConnectionErrorGag connectionErrorGag;
        private AuthorizationFailedGag authorizationFailedGag;
        private DownloadingGag downloadingGag;
        protected System.ComponentModel.BackgroundWorker transactionWorker;
        private PermissionDeniedGag permissionDeniedGag;
        private ServerSideErrorGag serverSideErrorGag;
        /// <summary>
        /// Written by DoWork on the worker thread and read in RunWorkerCompleted; it is true only
        /// if the last DoTransaction call returned without throwing.
        /// </summary>
        private bool success;
        /// <summary>
        /// Lets the first connection or authorization failure ask the main form to switch to the
        /// preferences tabs instead of showing a gag; DoWork clears it after every run.
        /// </summary>
        private bool firstTime = true;

        public AsyncTransactionControl()
        {
            connectionErrorGag = new ConnectionErrorGag();
            connectionErrorGag.Dock = DockStyle.Fill;
            connectionErrorGag.GoButtonClick += new EventHandler(connectionErrorGag_GoButtonClick);

            authorizationFailedGag = new AuthorizationFailedGag();
            authorizationFailedGag.Dock = DockStyle.Fill;
            authorizationFailedGag.GoButtonClick += new EventHandler(authorizationFailedGag_GoButtonClick);

            permissionDeniedGag = new PermissionDeniedGag();
            permissionDeniedGag.Dock = DockStyle.Fill;
            permissionDeniedGag.GoButtonClick += new EventHandler(permissionDeniedGag_GoButtonClick);

            serverSideErrorGag = new ServerSideErrorGag();
            serverSideErrorGag.Dock = DockStyle.Fill;
            serverSideErrorGag.GoButtonClick += new EventHandler(serverSideErrorGag_GoButtonClick);

            downloadingGag = new DownloadingGag();
            downloadingGag.Dock = DockStyle.Fill;

            transactionWorker = new System.ComponentModel.BackgroundWorker();
            transactionWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(transactionWorker_DoWork);
            transactionWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(transactionWorker_RunWorkerCompleted);

        }

        /// <summary>
        /// This gag and the permission-denied gag are only dismissed by their buttons; the
        /// transaction is not retried.
        /// </summary>
        void serverSideErrorGag_GoButtonClick(object sender, EventArgs e)
        {
            this.GagParent.Controls.Remove(serverSideErrorGag);
        }

        void permissionDeniedGag_GoButtonClick(object sender, EventArgs e)
        {
            this.GagParent.Controls.Remove(permissionDeniedGag);
        }

        /// <summary>
        /// Called from DoWork on the worker thread, so it marshals itself onto the UI thread before
        /// touching the control tree.
        /// </summary>
        private void BringGag(UserControl gag)
        {
            if( this.InvokeRequired )
            {
                // BeginInvoke queues the call without waiting, so the worker goes on while the gag
                // is added later.
                this.BeginInvoke(new BringGagDelegate(BringGag), new object[] { gag });
                return;
            }

            this.GagParent.Controls.Add(gag);
            gag.BringToFront();
        }

        void transactionWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork has finished, so removing the progress gag here cannot race with
            // the transaction.
            this.GagParent.Controls.Remove(downloadingGag);

            this.CompleteTransaction(success);
        }

        void transactionWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Counts re-login attempts. A NotLoggedInException with 0 resets the address, sets it
            // to 1 and loops; a second one leaves the catch and breaks without showing a gag.
            int retriesLeft = 0;
            while (true)
            {
                try
                {
                    // Reset before each attempt so a retry that throws does not keep an earlier
                    // true.
                    success = false;
                    this.DoTransaction();
                    success = true;
                }
                catch (SocketException)
                {
                    if (firstTime)
                    {
                        Program.mainForm.switchToPreferencesTabsFlag = true;
                        firstTime = false;
                    }
                    else
                    {
                        BringGag(connectionErrorGag);
                    }
                }
                catch (WebException)
                {
                    if (firstTime)
                    {
                        Program.mainForm.switchToPreferencesTabsFlag = true;
                        firstTime = false;
                    }
                    else
                    {
                        BringGag(connectionErrorGag);
                    }
                }
                catch (PermissionDeniedException)
                {
                    BringGag(permissionDeniedGag);
                }
                catch (ServerSideException ex)
                {
                    serverSideErrorGag.ErrorText = ex.Message;
                    BringGag(serverSideErrorGag);
                }
                catch (System.Runtime.Remoting.RemotingException)
                {
                    // Assigns the current address back to the property so its setter runs again
                    // before the error gag is shown.
                    RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;
                    BringGag(connectionErrorGag);
                }
                catch (AuthorizationFailedExcpetion)
                {
                    if (firstTime)
                    {
                        Program.mainForm.switchToPreferencesTabsFlag = true;
                        firstTime = false;
                    }
                    else
                    {
                        BringGag(authorizationFailedGag);
                    }
                }
                catch (NotLoggedInException)
                {
                    if (retriesLeft == 0)
                    {
                        RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;
                        retriesLeft++;
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    serverSideErrorGag.ErrorText = ex.Message;
                    BringGag(serverSideErrorGag);
                }
                // Every path except the single NotLoggedInException retry ends the loop after one
                // attempt.
                break;
            }
            firstTime = false;
        }

        /// <summary>
        /// The connection and authorization gags rerun the whole transaction; RunTransaction
        /// removes them first.
        /// </summary>
        void connectionErrorGag_GoButtonClick(object sender, EventArgs e)
        {
            this.RunTransaction();
        }

        void authorizationFailedGag_GoButtonClick(object sender, EventArgs e)
        {
            this.RunTransaction();
        }

        public void RunTransaction()
        {
            // Prevents a second RunWorkerAsync while a run is active, for example from repeated Go
            // clicks.
            if (transactionWorker.IsBusy)
            {
                return;
            }

            this.GagParent.Controls.Remove(connectionErrorGag);
            this.GagParent.Controls.Remove(authorizationFailedGag);

            // Added before the worker starts, so RunWorkerCompleted always finds it to remove.
            this.BringGag(downloadingGag);
            transactionWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Every gag is added to and removed from this control; the base returns null, and
        /// subclasses supply the host.
        /// </summary>
        protected virtual Control GagParent
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Runs on the worker thread; failures are reported by throwing the exception types that
        /// DoWork catches.
        /// </summary>
        protected virtual void DoTransaction()
        {
        }

        /// <summary>
        /// Called on the completion handler after the progress gag is gone, with the result of the
        /// last attempt.
        /// </summary>
        protected virtual void CompleteTransaction(bool success)
        {
        }

        private delegate void BringGagDelegate(UserControl gag);

    }
}
