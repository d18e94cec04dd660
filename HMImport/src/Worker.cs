namespace HMImport
{
    /// <summary>
    /// The "Autorate DB" run of frmAutoRules (its button is hidden), on a thread of its own. The code holds no
    /// store of the players' icons for it to replace, so it rates nothing: it shows its progress on the button,
    /// stops when the form asks, then tells the form that it stopped and finished.
    /// </summary>
    public class Worker
    {
        frmAutoRules form;

        /// <summary>
        /// The rule set and the choice to overwrite hand-set icons would pick the players and icons to rate.
        /// </summary>
        public Worker(int RateType, bool OverwriteManualIcons, frmAutoRules Form)
        {
            form = Form;
        }

        public void DoWork()
        {
            form.m_EventThreadStopped.Reset();
            if (!form.m_EventStopThread.WaitOne(0))
                form.Invoke(form.m_DelegateAddString, "No player icons to rate");
            form.m_EventThreadStopped.Set();
            form.BeginInvoke(form.m_DelegateThreadFinished);
        }
    }
}
