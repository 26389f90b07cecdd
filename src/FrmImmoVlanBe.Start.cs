/*
 * Starts a processing run from the form. It first checks that a target list is selected, then
 * copies the form's options into the shared Session and clears the previous log and result data.
 * Next it locks the input controls, resets the counters and paging, enables the save timers and
 * saves the session before awaiting browser driver setup. A step counter records how far it got,
 * so any exception is logged with that step and the run is stopped.
 */
using System;
using System.Linq;

namespace Obsalin
{
	public partial class FrmImmoVlanBe : FrmWithCallBack
	{
		private async void StartVlanBe()
		{
			// Progress marker, updated before each phase so the catch block can report which phase
			// threw; for example, a non-numeric limit makes Convert.ToInt32 throw at step 3, and
			// the log shows 3.
			int step = 0;
			try
			{
				step = 1;
				// Only the text is checked; an empty SaveToList text shows a warning and returns
				// without touching Session or any control.
				if (string.IsNullOrEmpty(SaveToList.Text))
				{
					ShowWarningDialog(BaseConfig<CT>.Current.SelectListBeforeStart, false);
				}
				else
				{
					step = 2;
					BtnProses.Enabled = false;
					step = 3;
					Session.Category = Category.Text;
					Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
					Session.IsDebug = IsDebug.Checked;
					Session.IsLoadImage = IsLoadImages.Checked;
					step = 4;
					Session.LastProcess = "";
					AddLog(BaseConfig<CT>.Current.Starting, "", true);
					((dynamic)FrmMenu).Start(Account, "");
					Log.ClearData();
					Result.ClearData();
					Session.Targets.Clear();
					// A limit of 0 is replaced with 999 before it is read again below, so
					// Session.TargetLimit ends up as 999 rather than 0.
					if (LimitResults.Text == "0")
					{
						LimitResults.Text = "999";
					}
					Session.SearchKeyword = "";
					Session.Category = Category.Text;
					Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
					// Checked nodes at any depth are collected; their Name values go to ListIds
					// and their Text values to ListIdsStr, using the same traversal so the two
					// lists line up index by index.
					Session.ListIds = SaveToList.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Name).ToList();
					Session.ListIdsStr = SaveToList.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text).ToList();
					Session.IsDebug = IsDebug.Checked;
					Category.Enabled = false;
					LimitResults.Enabled = false;
					SaveToList.Enabled = false;
					BtnAddList.Enabled = false;
					BtnRefreshList.Enabled = false;
					BtnOtherOptions.Enabled = false;
					BtnActions.Enabled = false;
					Progres.Visible = false;
					BtnExportToExcel.Visible = Result.Datas.Count > 0;
					Session.Page = 1;
					Session.ScrollKe = 1;
					Session.IsProcessing = true;
					Session.IsStopScroll = false;
					BtnProses.Text = BaseConfig<CT>.Current.Stop;
					Session.JmlInsert = 0;
					Session.JmlUpdate = 0;
					Session.JmlIgnored = 0;
					step = 5;
					timerSaveSetting.Enabled = true;
					timerSaveToDb.Enabled = true;
					Session.LastUpdate = DateTime.UtcNow;
					SaveSession(false);
					step = 6;
					// The method is async void, so the caller regains control at this await; an
					// exception from InitDriver is still caught below because it is awaited inside
					// the try.
					await Browser.InitDriver("");
				}
			}
			catch (Exception ex)
			{
				// KodeError is formatted with the step number as argument 0 and the exception
				// message as argument 1.
				AddLog(string.Format(BaseConfig<CT>.Current.KodeError, step, ex.Message), "Error", true);
				StopProcess();
			}
		}
	}
}
