/*
 * Keeps registered objectives keyed by id and links their progress to achievement reports made
 * through SocialManager. Init has to run before RegisterObjective, because it creates the
 * dictionary and subscribes to the progress-reported event. Completed objectives report 100 and
 * unfinished ones report a percentage. A successful report then rewards an objective that is
 * completed but not yet rewarded.
 */
using System.Collections.Generic;

public class AchievementsManager : Singleton<AchievementsManager> {

    Dictionary<string, Objective> _objectives;

    public override void Init() {
        _objectives = new Dictionary<string, Objective>();
        Singleton<SocialManager>.Instance.OnAchievementProgressReported += _HandleAchievementProgressReported;
    }

    public void RegisterObjective(Objective objective) {
        // Dictionary.Add throws ArgumentException on a repeated id, so each objective id can be
        // registered once.
        _objectives.Add(objective.id, objective);
        objective.OnObjectiveCompleted += _HandleObjectiveCompleted;
    }

    public void ActivateAchievements() {
        foreach(Objective objective in _objectives.Values) {
            if(!objective.completedAndRewarded && !objective.completed) {
                objective.Activate();
            }
        }
    }

    public void ResetCurrentAchievementsForNewRun(bool runCompleted) {
        foreach(Objective objective in _objectives.Values) {
            if(!objective.completedAndRewarded) {
                objective.ResetForNewRun(runCompleted);

                if(objective.completed) {
                    Singleton<SocialManager>.Instance.ReportAchievementProgress(objective.id, 100d);
                } else {
                    // Percentage is progress over target times 100; for example, 3 of 12 gives 25.
                    // With a targetAmount of 0 the float division yields infinity or NaN instead
                    // of throwing.
                    Singleton<SocialManager>.Instance.ReportAchievementProgress(objective.id, (((float)objective.target.progress / (float)objective.target.targetAmount) * 100f));
                }
            }
        }
    }

    /// <summary>
    /// Reports achievement progress of 100 on completion
    /// </summary>
    public void _HandleObjectiveCompleted(Objective objective) {
        Singleton<SocialManager>.Instance.ReportAchievementProgress(objective.id, 100d);
    }

    public void _HandleAchievementProgressReported(string id, bool succes) {
        if(succes) {
            // The indexer throws KeyNotFoundException for an id that was never registered.
            Objective objective = _objectives[id];

            if(!objective.completedAndRewarded && objective.completed) {
                objective.RewardAndSaveCompletion();
            }
        }
    }
}
