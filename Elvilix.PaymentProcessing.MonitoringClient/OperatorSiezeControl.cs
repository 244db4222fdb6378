/*
 * Binds an operator list to one login: loading the control fetches that login's stored operators
 * and preselects them, and RunSiezing writes the current selection back to the remote bridge. The
 * transactionType field decides which branch DoTransaction and CompleteTransaction take, so it is
 * set before each RunTransaction call. prevOperators holds a sorted baseline that the difference
 * properties compare against the live selection. SiezeComplete fires only after a successful save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class OperatorSiezeControl : OperatorSelectionControl
    {
        private int[] prevOperators;

        private bool firstTime = true;

        private readonly string login;

        private transType transactionType;

        private IContainer components;

        public event EventHandler SiezeComplete; 

        public OperatorSiezeControl(string login)
        {
            InitializeComponent();
            this.login = login;
        }

        public void RunSiezing()
        {
            transactionType = transType.OperatorSieze;
            if (!DesignMode)
            {
                RunTransaction();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            transactionType = transType.TableUpdate;
            
            if (!DesignMode)
            {
                RunTransaction();
            }
        }

        protected override void DoTransaction()
        {
            if (transactionType == transType.TableUpdate)
            {
                base.DoTransaction();
                prevOperators = RemoteServiceProvider.Bridge.GetAccountOperators(
                    RemoteServiceProvider.ClientId, login);
                Array.Sort(prevOperators);
            }
            else
            {
                int[] selected = Selection;
                // With nothing selected, no operator list is sent to the bridge.
                if (selected.Length == 0) return;
                RemoteServiceProvider.Bridge.SetAccountOperators(
                    RemoteServiceProvider.ClientId,
                    login, IsAllSelected ? new int[] {} : selected);
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            if (transactionType == transType.TableUpdate)
            {
                base.CompleteTransaction(successFlag);
                // Only on the first load does a non-empty login with no stored operators start
                // with everything selected; later reloads restore the stored list.
                if (login.Length > 0 && prevOperators.Length == 0 && firstTime)
                {
                    SelectAll();
                }
                else
                {
                    Selection = prevOperators;
                }
                firstTime = false;
            }
            else
            {
                if (successFlag && SiezeComplete != null) SiezeComplete(this, new EventArgs());
            }
        }

        /// <summary>
        /// Example: with stored {2,5} and selection {5,7}, this gives {7} and DeselectedOperators
        /// gives {2}.
        /// </summary>
        public int[] NewlySelectedOperators
        {
            get
            {
                int[] current = Selection;
                // Expects prevOperators sorted; every assignment to it sorts it.
                return Array.FindAll(current,
                    id => Array.BinarySearch(prevOperators, id) < 0);
            }
        }

        public int[] DeselectedOperators
        {
            get
            {
                int[] current = Selection;
                // BinarySearch below needs the selection in ascending order.
                Array.Sort(current);
                return Array.FindAll(prevOperators,
                    id => Array.BinarySearch(current, id) < 0);
            }
        }

        public override void SetSearchFilter(string value)
        {
            // The selection just before the filter changes becomes the new baseline for both
            // difference properties, sorted for their binary searches.
            prevOperators = (int[])Selection.Clone();
            Array.Sort(prevOperators);
            base.SetSearchFilter(value);
        }

        public override void InheritedFunc()
        {
            // Same baseline reset as SetSearchFilter, without changing the filter.
            prevOperators = (int[])Selection.Clone();
            Array.Sort(prevOperators);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OperatorSiezeControl));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "OperatorSiezeControl";
            ResumeLayout(false);
        }

        /// <summary>
        /// TableUpdate loads and preselects; OperatorSieze saves the selection.
        /// </summary>
        private enum transType
        {
            TableUpdate = 0,
            OperatorSieze = 1
        }
    }
}
