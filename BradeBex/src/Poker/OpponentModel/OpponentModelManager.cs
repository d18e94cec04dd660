using System.Collections.Generic;
using System.Linq;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;

namespace BradeBex.Poker.OpponentModel
{
    /// <summary>
    /// The opponent models by name, Tight, Average and Loose, and the model chosen for each
    /// player by name. A player without a choice gets the default: the model named by the
    /// DefaultOpponentModelName option, else Average; the hero's default is Average.
    /// </summary>
    public class OpponentModelManager
    {
        private static readonly OpponentModelManager instance = new OpponentModelManager();

        private OpponentModelManager()
        {
            OpponentModels = new Dictionary<string, IOpponentModel>();
            PlayerOpponentModels = new Dictionary<string, IOpponentModel>();
            foreach (var model in new[]
            {
                new RuleBasedOpponentModel("Tight", 0.7),
                new RuleBasedOpponentModel(AverageModelName, 1.0),
                new RuleBasedOpponentModel("Loose", 1.4),
            })
            {
                OpponentModels[model.Name] = model;
            }
        }

        public static OpponentModelManager Instance
        {
            get { return instance; }
        }

        public static string AverageModelName
        {
            get { return Properties.Resources.Average; }
        }

        public Dictionary<string, IOpponentModel> OpponentModels { get; private set; }

        public Dictionary<string, IOpponentModel> PlayerOpponentModels { get; private set; }

        public List<string> OpponentModelNames
        {
            get { return OpponentModels.Keys.ToList(); }
        }

        public IOpponentModel DefaultOpponentModel
        {
            get
            {
                IOpponentModel model;
                string name = AnalysisOpponentOptions.Instance.DefaultOpponentModelName;
                return null != name && OpponentModels.TryGetValue(name, out model) ? model : DefaultHeroOpponentModel;
            }
        }

        public IOpponentModel DefaultHeroOpponentModel
        {
            get { return OpponentModels[AverageModelName]; }
        }
    }
}
