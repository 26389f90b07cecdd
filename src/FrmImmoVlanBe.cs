/*
 * Switches the form between processing and idle states by toggling controls, timers and session
 * flags. ContinueProcess resumes work only for a matching last process and starts GetDetail, while
 * StopProcess reverses those settings, saves lists and the session, and offers continuing when
 * targets remain. ApplyFilterUrls passes configured URL filters to the browser.
 */
using Microsoft.Web.WebView2.Core;
using System;

namespace Obsalin;

public partial class FrmImmoVlanBe : FrmWithCallBack
{
    void ContinueProcess()
    {
        BtnContinue.Visible = false;
        // Any other last-process value leaves the form idle with the continue button hidden.
        if (Session.LastProcess == Module1.SERT("", 1995106979))
        {
            Category.Enabled = false;
            LimitResults.Enabled = false;
            SaveToList.Enabled = false;
            BtnOtherOptions.Enabled = false;
            BtnActions.Enabled = false;
            Progres.Visible = true;
            BtnExportToExcel.Visible = false;
            Session.IsProcessing = true;
            Session.IsStopScroll = true;
            // One button serves as both start and stop, so its label shows the action it will take
            // next.
            BtnProses.Text = BaseConfig<CT>.Current.Stop;
            BtnProses.Enabled = true;
            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;
            // Flags and timers are set before GetDetail, so periodic saving is already running
            // while details are fetched.
            GetDetail();
        }
    }

    void StopWaiting()
    {
        TimerWaiting.Stop();
        Waiting.Visible = false;
    }

    void ApplyFilterUrls()
    {
        if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
        {
            string separator = Module1.SERT("惙", 196567205);
            // StringSplitOptions.None keeps the empty entries that adjacent separators produce.
            string[] filters = Session.Cfg.FilterUrls.Split(separator, StringSplitOptions.None);
            Browser.InitFilterUrl(filters, CoreWebView2WebResourceContext.All);
        }
    }

    void StopProcess()
    {
        Session.IsStopScroll = true;
        Session.IsProcessing = false;
        Category.Enabled = true;
        LimitResults.Enabled = true;
        SaveToList.Enabled = true;
        BtnAddList.Enabled = true;
        BtnRefreshList.Enabled = true;
        BtnOtherOptions.Enabled = true;
        BtnActions.Enabled = true;
        BtnProses.Text = BaseConfig<CT>.Current.Start;
        BtnProses.Enabled = true;
        Progres.Visible = false;
        // Export is offered only when results exist.
        BtnExportToExcel.Visible = Result.Datas.Count > 0;
        timerSaveSetting.Enabled = false;
        timerSaveToDb.Enabled = false;
        Session.LastUpdate = DateTime.UtcNow;
        SaveToLists();
        BtnContinue.Visible = Session.Targets.Count > 0;
        SaveSession(false);
    }

    void IncrementProgress()
    {
        ++Progres.Value;
    }
}
