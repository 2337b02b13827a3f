/*
 * Pairs a scenario identifier with a new hint space; both are set once by the constructor and only
 * read afterwards.
 */
namespace ZenmeMex.SQLSvr.SQLLab
{
  public class PlanGuideChangedArgument
  {
    private int FScenarioID;
    private TBaseHintSpace FNewHintSpace;

    public PlanGuideChangedArgument(int aScenarioID, TBaseHintSpace aBase)
    {
      this.FScenarioID = aScenarioID;
      this.FNewHintSpace = aBase;
    }   

    public int ScenarioID { get { return this.FScenarioID; } }
    public TBaseHintSpace NewHintSpace { get { return this.FNewHintSpace; } }
  }
}
