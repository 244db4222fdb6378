/*
 * A base Windows Forms control that runs a transaction, supplied by overriding DoTransaction, on a
 * background worker and shows its state through full-size overlay panels placed in GagParent.
 * RunTransaction clears any result overlay, shows the downloading overlay, sets InProgress and
 * starts the worker. The worker calls DoTransaction and turns each exception type into an error
 * overlay, which BringGag shows on the UI thread. When the worker finishes, the downloading
 * overlay is removed and CompleteTransaction receives the success flag. The buttons on the
 * connection-error and authorization overlays, and Yes on the question overlay, start the
 * transaction again; the other buttons only close their overlay.
 */
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class AsyncTransactionControl : UserControl
    {
        private readonly AuthorizationFailedGag authorizationFailedGag;

        private readonly ConnectionErrorGag connectionErrorGag;

        protected DownloadingGag DownloadingGag;

        private readonly PermissionDeniedGag permissionDeniedGag;

        protected ServerSideErrorGag ServerSideErrorGag;

        protected MessageGag MessageGag;

        protected QuestionGag QuestionGag;

        /// <summary>
        /// Written on the worker thread and read by the completion handler. It is reset to false
        /// before each attempt, so a failed attempt reports false.
        /// </summary>
        private bool success;

        protected BackgroundWorker TransactionWorker;

        public AsyncTransactionControl()
        {
            connectionErrorGag = new ConnectionErrorGag {Dock = DockStyle.Fill};
            connectionErrorGag.GoButtonClick += connectionErrorGag_GoButtonClick;

            authorizationFailedGag = new AuthorizationFailedGag { Dock = DockStyle.Fill };
            authorizationFailedGag.GoButtonClick += authorizationFailedGag_GoButtonClick;

            permissionDeniedGag = new PermissionDeniedGag {Dock = DockStyle.Fill};
            permissionDeniedGag.GoButtonClick += permissionDeniedGag_GoButtonClick;

            ServerSideErrorGag = new ServerSideErrorGag {Dock = DockStyle.Fill};
            ServerSideErrorGag.GoButtonClick += serverSideErrorGag_GoButtonClick;

            MessageGag = new MessageGag {Dock = DockStyle.Fill};
            MessageGag.OK += messageGag_OkClick;

            QuestionGag = new QuestionGag { Dock = DockStyle.Fill };
            QuestionGag.YesButtonClick += questionGag_Yes;
            QuestionGag.NoButtonClick += questionGag_No;

            DownloadingGag = new DownloadingGag {Dock = DockStyle.Fill};

            TransactionWorker = new BackgroundWorker();
            TransactionWorker.DoWork += transactionWorker_DoWork;
            TransactionWorker.RunWorkerCompleted += transactionWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Lets BringGag queue a call to itself on the UI thread.
        /// </summary>
        private delegate void bringGagDelegate(UserControl gag);

        protected virtual Control GagParent { get { return null; } }
        
        /// <summary>
        /// True from the moment RunTransaction starts the worker until after CompleteTransaction
        /// has run.
        /// </summary>
        public bool InProgress { get; private set; }

        /// <summary>
        /// A failed authorization is retried as a whole new run.
        /// </summary>
        private void authorizationFailedGag_GoButtonClick(object sender, EventArgs e)
        {
            RunTransaction();
        }

        /// <summary>
        /// The worker thread calls this. When called off the UI thread, it queues itself with
        /// BeginInvoke and returns at once, so the overlay appears later. BringToFront puts the
        /// overlay above the parent's other children.
        /// </summary>
        protected void BringGag(UserControl gag)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new bringGagDelegate(BringGag), gag);
                return;
            }
            GagParent.Controls.Add(gag);
            gag.BringToFront();
        }

        /// <summary>
        /// Runs after the downloading overlay is removed, with the result of the last attempt. An
        /// error overlay may still be showing when this runs.
        /// </summary>
        protected virtual void CompleteTransaction(bool successFlag)
        {
        }

        private void connectionErrorGag_GoButtonClick(object sender, EventArgs e)
        {
            RunTransaction();
        }

        /// <summary>
        /// Runs on the worker thread. Returning normally counts as success, and any exception it
        /// throws picks which overlay is shown.
        /// </summary>
        protected virtual void DoTransaction()
        {
        }

        private void permissionDeniedGag_GoButtonClick(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(permissionDeniedGag);
        }

        /// <summary>
        /// Does nothing while the worker is busy, so a second click cannot start an overlapping
        /// run. Removing all result overlays first means a retry leaves only the downloading
        /// overlay visible.
        /// </summary>
        public void RunTransaction()
        {
            if (TransactionWorker.IsBusy)
            {
                return;
            }

            GagParent.Controls.Remove(connectionErrorGag);
            GagParent.Controls.Remove(authorizationFailedGag);
            GagParent.Controls.Remove(permissionDeniedGag);
            GagParent.Controls.Remove(ServerSideErrorGag);
            GagParent.Controls.Remove(MessageGag);
            GagParent.Controls.Remove(QuestionGag);

            

            BringGag(DownloadingGag);
            InProgress = true;

            TransactionWorker.RunWorkerAsync();
        }

        private void serverSideErrorGag_GoButtonClick(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(ServerSideErrorGag);
        }

        private void messageGag_OkClick(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(MessageGag);

        }

        private void questionGag_No(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(QuestionGag);
            // Only No resets the question overlay; Yes leaves its state as it is.
            QuestionGag.ResetToDefault();
        }

        private void questionGag_Yes(object sender, EventArgs e)
        {
            GagParent.Controls.Remove(QuestionGag);

            RunTransaction();
        }

        private void transactionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI thread's cultures, so they are copied here, but
            // only when both are set.
            if (Program.CurrentCulture != null && Program.CurrentUiCulture != null)
            {
                Thread.CurrentThread.CurrentCulture = Program.CurrentCulture;
                Thread.CurrentThread.CurrentUICulture = Program.CurrentUiCulture;
            }

            // Allows one silent reconnect. On the first NotLoggedInException the count goes to 1,
            // the connection is refreshed and the loop runs again. A second one falls through to
            // break with success false and no overlay shown.
            int loginRetryCount = 0;
            while (true)
            {
                try
                {
                    success = false;
                    DoTransaction();
                    success = true;
                }
                catch (SocketException)
                {
                    BringGag(connectionErrorGag);
                }
                catch (System.Net.WebException)
                {
                    BringGag(connectionErrorGag);
                }
                catch (PermissionDeniedException)
                {
                    BringGag(permissionDeniedGag);
                }
                catch (ServerSideException exception)
                {
                    ServerSideErrorGag.ErrorText = exception.Message;
                    BringGag(ServerSideErrorGag);
                }
                catch (RemotingException)
                {
                    // Assigning the property its own value runs its setter again.
                    RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;
                    BringGag(connectionErrorGag);
                }
                catch (AuthorizationFailedExcpetion)
                {
                    BringGag(authorizationFailedGag);
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ServerSideErrorGag.ErrorText = exception.Message;
                    BringGag(ServerSideErrorGag);
                }
                catch (NotLoggedInException)
                {
                    if (loginRetryCount == 0)
                    {
                        loginRetryCount++;
                        // The setter runs again and the connection is checked before the retry.
                        RemoteServiceProvider.ServerAddress = RemoteServiceProvider.ServerAddress;
                        RemoteServiceProvider.VerifyConnection();

                        continue;
                    }
                }
                catch (Exception exception)
                {
                    ServerSideErrorGag.ErrorText = exception.Message;
                    BringGag(ServerSideErrorGag);
                }

                // Every outcome except the first NotLoggedInException leaves the loop after a
                // single attempt.
                break;
            }
        }

        private void transactionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // InProgress is cleared only after CompleteTransaction returns, so subclass code that
            // checks it there still sees true.
            GagParent.Controls.Remove(DownloadingGag);

            CompleteTransaction(success);

            InProgress = false;
        }
    }
}
