/*
 * A preferences page for plan-guide intelligence with two modes: a predefined mode, where the user
 * picks an intelligence set and a level on a 1–5 track bar while a chart shows each level's total
 * quota, and a custom mode, where the user types the total quota. Set and level data come from an
 * XML string that is cached statically and read through LoadBaselineIntXML and TParaHelper.
 * LoadSetting restores the saved choices from TParaOpt.Instance. Setting the combo's index runs
 * cbeSetName1_SelectedIndexChanged, which reloads FLevels, FLevelNames and the chart points, and
 * TrackBarStepChange then pushes the chosen level's quota out through LevelChange. SaveSetting
 * writes back to TParaOpt only when FSettingChanged has been raised by one of those handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenmeMex.Common;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.MessageBox;
using ZenmeMex.Preferences;
using System.Xml;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.Common;
namespace ZenmeMex.SQLSvr.SQLLab
{
  public partial class ucPrefPlanGuideInt : ucPrefBase
  {
    /// <summary>
    /// Value of the second radio item; both the stored CustomPlanGuideInt and the radio item values
    /// are compared against it to detect custom mode.
    /// </summary>
    public const string C_CUSTOM = "Custom";
    private String FModule = "Optimization - Intelligence Level - Main";
    private List<LabelControl> FLabels = new List<LabelControl>();
    /// <summary>
    /// Level names of the selected set in XML order; track bar value v maps to FLevelNames[v - 1],
    /// so value 3 reads the third name.
    /// </summary>
    public List<String> FLevelNames = new List<string>();
    private bool NoNeedToTriggerValueChangedEvent = false;
    public List<IntSet> AllSets
    {
      get { return FAllSets; }
    }

    /// <summary>
    /// Every set read from the XML, each carrying its remembered level; entries are copied out,
    /// changed and stored back at the same index.
    /// </summary>
    private List<IntSet> FAllSets;
    private bool FFirstTimeLoadingData = true;

    /// <summary>
    /// Whether or not this control ever had its settings changed
    /// </summary>
    private bool FSettingChanged;
    /// <summary>
    /// Levels of the currently selected set; null until a set is chosen or custom mode loads the
    /// default set.
    /// </summary>
    private List<IntLevel> FLevels = null;
    /// <summary>
    /// Whether or not the user has changed the IL settings
    /// </summary>
    public bool ILChanged
    {
      get
      {
        return FSettingChanged;
      }
    }

    /// <summary>
    /// The user-selected Level Name
    /// </summary>
    public string CurLevelName
    {
      get
      {
        // Guards against an unfilled name list: with zero names and value 5, 5 > 4 is false, so an
        // empty string is returned and TrackBarStepChange does nothing.
        if (FLevelNames.Count > tkbIntLevel.Value -1)
        {
            return FLevelNames[tkbIntLevel.Value -1];
        }
        else
        {
            return String.Empty;
        }
      }
    }

    #region Private Methods
    /// <summary>
    /// Shared by all instances and filled on first use by LoadBaselineIntXML; an empty result is
    /// fetched again on the next call.
    /// </summary>
    static string FILDefaultSettingXml = String.Empty;
    public ucPrefPlanGuideInt()
    {
      InitializeComponent();
    }

    public override bool LoadSetting(out string aErrMsg)
    {
      try
      {        
        TBaseLogMessage.SendLog(LogCategory.Debug, FModule + ": Load Setting");
        if (TParaOpt.Instance.CustomPlanGuideInt == C_CUSTOM)
        {
          // Index 1 is the custom item; picking a level set is disabled in that mode.
          rdgCustomOptzInt.SelectedIndex = 1;
          cbeSetName1.Enabled = false;
        }
        else
        {
          rdgCustomOptzInt.SelectedIndex = 0;
          cbeSetName1.Enabled = true;
        }

        FFirstTimeLoadingData = false;
        cbeSetName1.Enabled = (rdgCustomOptzInt.SelectedIndex == 0);
        //set the list of IntelligenceLevelSets
        using (XmlReader XmlRead = LoadBaselineIntXML())
        {
          FAllSets = TParaHelper.GetSetNames(XmlRead);
        }
        cbeSetName1.Properties.Items.Clear();

        int LocSelInd = 0;
        //populate list with all set names and all selected level names
        for (int i = 0; i < FAllSets.Count; i++)
        {
          cbeSetName1.Properties.Items.Add(FAllSets[i].Name);

          //grab the user's previously selected level for each set
          IntSet IS = FAllSets[i];
          // Gives each set the level the user last chose for it, taken from the stored per-set
          // selections.
          IS.SetSelectedLvName(TParaOpt.Instance.PlanGuideSelectedLvForSet);

          if (IS.Name == TParaOpt.Instance.PlanGuideSetName)
          {
            //if the set is the user-selected set, select that level.
            IS.SetLevelName(TParaOpt.Instance.PlanGuideIntLevelName);
          }
          FAllSets[i] = IS;

          if (FAllSets[i].Name == TParaOpt.Instance.PlanGuideSetName)
          {
            LocSelInd = i;
          }
        }

        // After Items.Clear the combo has no selection, so assigning an index fires
        // cbeSetName1_SelectedIndexChanged, which loads FLevels and FLevelNames before the track
        // bar is set.
        cbeSetName1.SelectedIndex = LocSelInd;

        tkbIntLevel.Value = TParaOpt.Instance.PlanGuideIntLevel;
        

        // Called explicitly because the restored track bar value may equal the current one, and
        // then no change event fires.
        TrackBarStepChange();

        initHelp();
        aErrMsg = "";
        return true;
      }
      catch (Exception lEx)
      {
        TBaseLogMessage.SendException(LogCategory.Debug, lEx);
        aErrMsg = lEx.Message;
        return false;
      }
    }

    /// <summary>
    /// Always reports success; there is nothing on this page to validate.
    /// </summary>
    public override ValidateResult ValidateInput(out string aErrMsg)
    {
      try
      {
        TBaseLogMessage.SendLog(LogCategory.Debug, FModule + ": Validate input.");
        aErrMsg = "";

        return ValidateResult.Success;
      }
      catch (Exception ex)
      {
        aErrMsg = ex.Message;
        TBaseLogMessage.SendException(LogCategory.Debug, ex);
        return ValidateResult.Warning;
      }
    }

    public override bool SaveSetting(out string aErrMsg)
    {
      TBaseLogMessage.SendLog(LogCategory.Debug, FModule + ": Save setting.");
      try
      {
        // Nothing is written when no handler flagged a change.
        if (!SettingChanged())
        {
          aErrMsg = "";
          return true;
        }
        TParaOpt.Instance.CustomPlanGuideInt = rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString();
        TParaOpt.Instance.PlanGuideSetName = cbeSetName1.Text;
        String LocLevelNameResult = String.Empty;
        // Joins the level names with commas, e.g. "1,2,3,4,5"; an empty list leaves the stored
        // PlanGuideAllLevels as it was.
        foreach (String LS in FLevelNames)
        {
          if (LocLevelNameResult == String.Empty)
          {
            LocLevelNameResult = LS;
          }
          else
          {
            LocLevelNameResult = LocLevelNameResult + "," + LS;
          }
        }
        if (LocLevelNameResult != String.Empty)
        {
          TParaOpt.Instance.PlanGuideAllLevels = LocLevelNameResult;
        }
        TParaOpt.Instance.PlanGuideIntLevel = tkbIntLevel.Value;
        // If FLevelNames holds fewer names than the track bar value, the indexer throws and the
        // catch returns false with the message.
        TParaOpt.Instance.PlanGuideIntLevelName = FLevelNames[tkbIntLevel.Value - 1];
        if (rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString() == C_CUSTOM)
        {
          // The typed quota is stored only in custom mode; predefined mode keeps the stored quota
          // as it was.
          TParaOpt.Instance.PlanGuideTotalQuota = int.Parse(speTotalQuota.EditValue.ToString());
        }
        TParaOpt.Instance.SavePlanGuideIntelligenceParams();
        aErrMsg = "";
        return true;
      }
      catch (Exception lEx)
      {
        TBaseLogMessage.SendException(LogCategory.Debug, lEx);
        aErrMsg = lEx.Message;
        return false;
      }
    }

    private bool SettingChanged()
    {
      return FSettingChanged;
    }
    #endregion

    public LevelChangeHandler LevelChange;

    public OptzIntChangeHandler OptzIntChange;

    private void rdgCustomOptzInt_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (OptzIntChange != null)
      {
        // Passes the chosen item's value, "Predefined" or C_CUSTOM, to the subscriber.
        OptzIntChange(rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString());
      }
      if (rdgCustomOptzInt.SelectedIndex == 1)//set custom mode
      {
        chartControlInt.Enabled = false;
        tkbIntLevel.Enabled = false;
        cbeSetName1.Enabled = false;
        lblDesc1.ForeColor = Color.FromArgb(150,159,198);
        chartControlInt.AppearanceName = "Pastel Kit";
        chartControlInt.Legend.TextColor = Color.LightGray;
        XYDiagram Diag = (XYDiagram)chartControlInt.Diagram;
        Diag.AxisX.Label.TextColor = Color.LightGray;
        Diag.AxisX.Title.TextColor = Color.LightGray;
        Diag.AxisY.Label.TextColor = Color.LightGray;
        Diag.AxisY.Title.TextColor = Color.LightGray;
        LineSeriesView LSV = (LineSeriesView)chartControlInt.Series[0].View;
        LSV.Color = Color.LightGray;
        LSV.LineMarkerOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;

        FSettingChanged = true;
        //special code: set the total quota up properly
        if (FLevels == null)
        {
          using (XmlReader XmlRead = LoadBaselineIntXML())
          {
            FLevels = TParaHelper.GetLevels(XmlRead, "Use default intelligence levels");
          }
        }
        if (FLevels != null)
        {
          for (int i =0; i < FLevels.Count; i++)
          {
            // The minimum custom quota is level "5"'s total quota; if that is 1770, the spin edit
            // refuses less and the hint reads "(Minimum = 1770)".
            if (FLevels[i].Name == "5")
            {
              IntLevel IR = FLevels[i];
              NoNeedToTriggerValueChangedEvent = true;
              speTotalQuota.Properties.MinValue = decimal.Parse(IR.TotalQuota.ToString());

              NoNeedToTriggerValueChangedEvent = false;
              lblCustomTotalQuotaHints.Text = "(Minimum = " + speTotalQuota.Properties.MinValue.ToString() + ")";
              break;
            }
          }
        }
        //also set up max total quota
        speTotalQuota.Properties.MaxValue = new decimal(99999999);
        // Restores the saved custom quota; this fires speTotalQuota_EditValueChanged, which
        // reports it while custom mode is selected.
        speTotalQuota.EditValue = TParaOpt.Instance.PlanGuideTotalQuota;
        lblCustomTotalQuotaHints.Visible = speTotalQuota.Enabled = true;
      }
      else
      {
        chartControlInt.Enabled = true;
        tkbIntLevel.Enabled = true;
        cbeSetName1.Enabled = true;
        lblDesc1.ForeColor = Color.Black;

        chartControlInt.AppearanceName = "In A Fog";
        chartControlInt.Legend.TextColor = Color.Black;
        XYDiagram Diag =  (XYDiagram)chartControlInt.Diagram;
        Diag.AxisX.Label.TextColor = Color.Black;
        Diag.AxisX.Title.TextColor = Color.RoyalBlue;
        Diag.AxisY.Label.TextColor = Color.Black;
        Diag.AxisY.Title.TextColor = Color.RoyalBlue;
        LineSeriesView LSV = (LineSeriesView)chartControlInt.Series[0].View;
        LSV.Color = Color.CornflowerBlue;
        LSV.LineMarkerOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;

        // The track bar is enabled just above, so TrackBarStepChange passes its enabled check and
        // restores the quota of the selected level.
        TrackBarStepChange();
        lblCustomTotalQuotaHints.Visible = speTotalQuota.Enabled = false;
      }
      if(LevelChange != null)
      {
        String LocSetName = String.Empty;
        String LocLevelName = String.Empty;
        // Custom mode always reports the stored set name with level "5"; predefined mode reports
        // the combo text and track bar value.
        if (rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString() == C_CUSTOM)
        {
          LocSetName = TParaOpt.Instance.PlanGuideSetName;
          LocLevelName = "5";
        }
        else
        {
          LocSetName = cbeSetName1.Text;
          LocLevelName = tkbIntLevel.Value.ToString();
        }
        LevelChange(rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString(), LocSetName, LocLevelName, int.Parse(speTotalQuota.EditValue.ToString()));
      }

    }

    private void ucPrefBaselineInt_KeyDown(object sender, KeyEventArgs e)
    {
      
    }

    /// <summary>
    /// Points the help provider at the SQL help file and ties this control to its help topic.
    /// </summary>
    private void initHelp()
    {
      hpOptions.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
      THelpFile.AssignHelpTopic(hpOptions, this, HelpTopics.l_OptzintPlanGuide);
    }

    /// <summary>
    /// Rebuilds FLevelNames from FLevels in order; FLevels must already be loaded.
    /// </summary>
    private void AddLabels()
    {
      if(FLevelNames != null && FLevelNames.Count > 0)
      {
          FLevelNames.Clear(); 
      }

      foreach(IntLevel LInt in FLevels)
      {
          FLevelNames.Add(LInt.Name);
      }
    }

    void RefreshTrackbar()
    {
      AddLabels();
    }

    /// <summary>
    /// Looks up a level by name in the given set and returns its total quota, or -1 when no level
    /// has that name.
    /// </summary>
    public static double GetDefaultTotalQuota(string IntelligenceSetName, string aLevelName)
    {
      //fill default intel information
      using (XmlReader XmlRead = LoadBaselineIntXML())
      {
        List<IntLevel> FLevels = TParaHelper.GetLevels(XmlRead, IntelligenceSetName);
        for (int i = 0; i < FLevels.Count; i++)
        {
          if (FLevels[i].Name == aLevelName)
          {
            return FLevels[i].TotalQuota;
          }
        }
      }
      return -1;
    }

    private void cbeSetName1_SelectedIndexChanged(object sender, EventArgs e)
    {
      
      using (XmlReader XmlRead = LoadBaselineIntXML())
      {
        // Each change of set re-reads the levels for the chosen set name from the cached XML.
        FLevels = TParaHelper.GetLevels(XmlRead, cbeSetName1.Text);
      }
      //use default xml
      if(FLevels != null)
      {
        // In custom mode the minimum follows level "5" of the newly chosen set.
        if(rdgCustomOptzInt.SelectedIndex == 1)
        {
            for (int i = 0; i < FLevels.Count; i++)
            {
                if (FLevels[i].Name == "5")
                {
                    IntLevel IR = FLevels[i];
                    speTotalQuota.Properties.MinValue = decimal.Parse(IR.TotalQuota.ToString());
                    break;
                }
            }
        }
      }

      
      RefreshTrackbar();
      // Chart points are rebuilt with each level name as the argument and its total quota as the
      // value.
      chartControlInt.Series[0].Points.Clear();
      foreach(IntLevel LInt in FLevels)
      {
          chartControlInt.Series[0].Points.Add(new SeriesPoint(LInt.Name, LInt.TotalQuota));
      }
      foreach(IntSet LInt in FAllSets)
      {
          if(LInt.Name == cbeSetName1.Text)
          {
              lblDesc1.Text = LInt.Desc;
              
              //want to trigger it

              tkbIntLevel.Value = FLevelNames.IndexOf(LInt.SelectedLevelName) + 1;
              // Stepping to another value and back makes the last assignment a real change, so
              // EditValueChanged runs tkbIntLevel_Scroll even when the remembered level equals the
              // value already shown.
              tkbIntLevel.Value = FLevelNames.IndexOf(LInt.SelectedLevelName);
              tkbIntLevel.Value = FLevelNames.IndexOf(LInt.SelectedLevelName) + 1;

              TrackBarStepChange();

              break;
          }
      }


    }

    /// <summary>
    /// Removes any BaselineIntelligence.xml in the application folder and returns the embedded
    /// resource text; on an exception it shows a warning and returns an empty string.
    /// </summary>
    private static string GetBaselineIntXML()
    {
      string ApplicationPath = TCommon.GetApplicationPathFromRegedit();
      string FileSpecified = ApplicationPath + "BaselineIntelligence.xml";
      string t = string.Empty;
      try
      {        
        if (File.Exists(FileSpecified))
        {
          File.Delete(FileSpecified);
        }
        t = rcIntelligenceSettings.PlanGuideIntelligence;
      }

      catch (Exception ex)
      {
        ShowMessage.Warning(ex.ToString(), MessageBoxButtons.OK);
      }

      return t;
    }

    /// <summary>
    /// Returns a new reader over the cached string on every call, already advanced to the first
    /// node; callers dispose it with using.
    /// </summary>
    public static XmlReader LoadBaselineIntXML()
    {
      if (string.IsNullOrEmpty(FILDefaultSettingXml))
      {
        FILDefaultSettingXml = GetBaselineIntXML();
      }
      XmlReader XmlRead;

      XmlReaderSettings xmlSettings = new XmlReaderSettings();
      xmlSettings.IgnoreWhitespace = true;
      TextReader liReader = new StringReader(FILDefaultSettingXml);
      XmlRead = XmlReader.Create(liReader, xmlSettings);

      XmlRead.Read();
      return XmlRead;
    }

    /// <summary>
    /// This function does not control the change arguments. 
    /// It only deals with the name of the SettingSet and the Level selected from the TrackBar.
    /// </summary>
    public void TrackBarStepChange()
    {
      String LocCBSetString = cbeSetName1.Text;
      String LocSelLvName = String.Empty;

      if(LocCBSetString == String.Empty)
      {
        return;
      }

      // A disabled track bar means custom mode, where the level does not drive the quota.
      if (!tkbIntLevel.Enabled)
      {
        return;
      }

      LocSelLvName = CurLevelName;
      // Without a LevelChange subscriber nothing is updated, not even FSettingChanged.
      if (LevelChange != null && !String.IsNullOrEmpty(LocCBSetString) && !String.IsNullOrEmpty(LocSelLvName))
      {
        FSettingChanged = true;
        
        //update AllSets
        for(int i = 0; i < FAllSets.Count; i++)
        {
            if(FAllSets[i].Name == cbeSetName1.Text)
            {
                IntSet IISet = FAllSets[i];
                IISet.SelectedLevelName = LocSelLvName;
                FAllSets[i] = IISet;
                break;
            }
        }
        
        for (int i =0; i < FLevels.Count; i++)
        {
          // Matches by the track bar value's text, so value 3 finds the level named "3"; that
          // level's quota becomes both the spin edit's value and its maximum, with the minimum
          // reset to 0.
          if (FLevels[i].Name == tkbIntLevel.EditValue.ToString())
          {
            IntLevel IR = FLevels[i];
            speTotalQuota.EditValue = decimal.Parse(IR.TotalQuota.ToString());
            speTotalQuota.Properties.MaxValue = decimal.Parse(IR.TotalQuota.ToString());
            speTotalQuota.Properties.MinValue = new decimal(0);
            break;
          }
        }

        LevelChange(rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString(), LocCBSetString, LocSelLvName, int.Parse(speTotalQuota.EditValue.ToString()));

        // Stores the per-set level choices in TParaOpt.Instance right away, not only on
        // SaveSetting.
        TParaOpt.Instance.PlanGuideSelectedLvForSet = TParaHelper.GetSelectedLvForSetXml(FAllSets);
      }
    }

    /// <summary>
    /// Wired to the track bar's EditValueChanged, so it runs for programmatic value changes too.
    /// </summary>
    private void tkbIntLevel_Scroll(object sender, EventArgs e)
    {
      TrackBarStepChange();
    }

    /// <summary>
    /// Custom mode reports each quota edit with the stored set name and level "5".
    /// </summary>
    private void speTotalQuota_EditValueChanged(object sender, EventArgs e)
    {
      if (rdgCustomOptzInt.SelectedIndex == 1)
      {
        LevelChange(rdgCustomOptzInt.Properties.Items[rdgCustomOptzInt.SelectedIndex].Value.ToString(), TParaOpt.Instance.PlanGuideSetName, "5", int.Parse(speTotalQuota.EditValue.ToString()));
      }
    }

    /// <summary>
    /// Receives the mode value ("Predefined" or C_CUSTOM), the set name, the level name and the
    /// total quota.
    /// </summary>
    public delegate void LevelChangeHandler(string aCustomIntelligence, string aSetName, string aLevelName, int aTotalQuota);

    public delegate void OptzIntChangeHandler(string aOptzInt);

  }
}
