/*
 * Matches a set of missing-index suggestions against the index sets of the current session's
 * scenarios. It also clears the plan baseline flag and saves or loads the plan control's layout
 * for each plan type. TryFindScenario copies the input, strips brackets from the names, then tests
 * each scenario through IsSameIndexSet and IsSameIdxColumns. On a plan page switch, the layout is
 * saved for the type the user last changed, then loaded for the new current type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;

using System.Linq;

namespace ZenmeMex.SQLSvr.SQLLab
{
	public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
	{
		private bool TryFindScenario(List<TIndexObject> aMisIdxSet, out Scenario aScenarioWithMisIdx)
		{
			bool _result = false;
			aScenarioWithMisIdx = null;

			// Builds a list of Clone() results; null or empty input leaves it empty, so the lookup
			// below is skipped and false is returned.
			List<TIndexObject> _misIdxSet = new List<TIndexObject>();
			if (CollectionUtils.HasElement(aMisIdxSet))
			{
				foreach (var _idxObj in aMisIdxSet)
				{
					_misIdxSet.Add(_idxObj.Clone());
				}
			}

			{
				// Needs a session, at least one scenario and at least one index; otherwise the
				// result is false with a null scenario.
				if (FCurrentSession != null && CollectionUtils.HasElement(FCurrentSession.ScenarioList) && CollectionUtils.HasElement(_misIdxSet))
				{
					//un-bracket 
					for (int i = 0; i < _misIdxSet.Count; i++)
					{
						if (_misIdxSet[i].TableObject != null && CollectionUtils.HasElement(_misIdxSet[i].TableObject.Columns))
						{
							for (int count = 0; count < aMisIdxSet[i].TableObject.Columns.Count; count++)
							{
								_misIdxSet[i].TableObject.Database = TDBAccessHelper.UnBracketString(_misIdxSet[i].TableObject.Database);
								_misIdxSet[i].TableObject.Schema = TDBAccessHelper.UnBracketString(_misIdxSet[i].TableObject.Schema);
								_misIdxSet[i].TableObject.Name = TDBAccessHelper.UnBracketString(_misIdxSet[i].TableObject.Name);
								_misIdxSet[i].TableObject.Columns[count].Name = TDBAccessHelper.UnBracketString(_misIdxSet[i].TableObject.Columns[count].Name);
							}
						}
						if (CollectionUtils.HasElement(_misIdxSet[i].IncludedColumns))
						{
							for (int count = 0; count < _misIdxSet[i].IncludedColumns.Count; count++)
							{
								_misIdxSet[i].IncludedColumns[count] = TDBAccessHelper.UnBracketString(_misIdxSet[i].IncludedColumns[count]);
							}
						}
					}

					//find
					foreach (Scenario _scen in FCurrentSession.ScenarioList)
					{
						List<TIndexObject> _idxSet = FCurrentSession.GetListOfIndexObject(_scen);
						if (IsSameIndexSet(_idxSet, _misIdxSet))
						{
							aScenarioWithMisIdx = _scen;
							_result = true;
							break;
						}
					}
				}
			}
			return _result;
		}

		/// <summary>
		/// Order-sensitive: both lists must be non-empty, of equal count, and match pair by pair at
		/// the same position. So [A,B] against [B,A] fails unless A matches B. Two empty lists give
		/// false.
		/// </summary>
		private bool IsSameIndexSet(List<TIndexObject> aIdxSetA, List<TIndexObject> aIdxSetB)
		{
			bool _result = false;
			if (CollectionUtils.HasElement(aIdxSetA) && CollectionUtils.HasElement(aIdxSetB))
			{
				if (aIdxSetA.Count.Equals(aIdxSetB.Count))
				{
					_result = true;
					for (int i = 0; i < aIdxSetA.Count; i++)
					{
						if (!IsSameIdxColumns(aIdxSetA[i], aIdxSetB[i]))
						{
							_result = false;
							break;
						}
					}
				}
			}
			return _result;
		}

		private bool IsSameIdxColumns(TIndexObject aIdxObjA, TIndexObject aIdxObjB)
		{
			bool _result = false;
			// A null index or table on either side gives false; otherwise both column order and
			// included columns must agree.
			if (aIdxObjA != null && aIdxObjA.TableObject != null && aIdxObjB != null && aIdxObjB.TableObject != null)
			{
				_result = TTableObject.HasSameColumnOrder(aIdxObjA.TableObject, aIdxObjB.TableObject);
				_result = _result && TIndexObject.HasSameIncludeColumns(aIdxObjA, aIdxObjB);
			}
			return _result;
		}

		#region Plan Baseline
		internal void ClearSGAPlanBaseline(Scenario scen)
		{
			// Only the scenario this control currently shows has its flag reset.
			if (this.ScenarioID == scen.ScenarioID)
			{
				ucPlan.SGAHasBaselinedPlan = false;
			}
		}

        private void ucPlan_OnGetPlanDifferencePercentage()
        {
            ucPlan.HighlightPlanDifferencePercentage(Convert.ToInt32(TParaComm.TParaExePla.Instance.ComparisonWarningThreshold.Value));
        }

		/// <summary>
		/// Runs before the page switches, so the layout is stored under the plan type the user last
		/// changed.
		/// </summary>
		private void ucPlan_OnSelectedPageChanging()
		{
			SavePlanLayout(ucPlan.LastUserChangedPlanType);
		}

		private void ucPlan_OnSelectedPageChanged()
		{
			LoadPlanLayout();
		}

		private void SavePlanLayout(TPlanType aPlanType)
		{
			// The actual execution plan has its own layout key; every other plan type shares
			// TuningSQLDetailPlan.
			switch (aPlanType)
			{
				case TPlanType.ActExePlan:
					ucPlan.SavePlanUserPreference(TuningSQLDetailPlan_ActExePlan);
					break;

				default:
					ucPlan.SavePlanUserPreference(TuningSQLDetailPlan);
					break;
			}
		}

		private void LoadPlanLayout()
		{
			// Uses the same keys as SavePlanLayout, chosen by the type now current.
			TPlanType _planType = ucPlan.CurrentPlanType;
			switch (_planType)
			{
				case TPlanType.ActExePlan:
					ucPlan.LoadPlanUserPreference(rcLayouts.ResourceManager, TuningSQLDetailPlan_ActExePlan);
					break;

				default:
					ucPlan.LoadPlanUserPreference(rcLayouts.ResourceManager, TuningSQLDetailPlan);
					break;
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
