using System.Collections.Generic;
using Z1M1.Common;
using Z1M1.Common.RequirementImpls;

namespace Z1M1.Games.Metroid {
	abstract class AbstractGoal : IGameGoal {
		public string Game => "metroid";
		public string Name { get; private set; }
		/// <summary>
		/// Prefixes the fixed game id, so a goal named "x" yields "metroid.x"; the requirement
		/// setters below refer to goals by this string.
		/// </summary>
		public string FullName => Game + "." + Name;

		public IRequirement Requirement { get; set; }
		
		public ISet<IGameGoal> Connected { get; } = new HashSet<IGameGoal>();

		public bool IsLocationGoal { get; protected set; }
		public bool IsSpecialGoal { get; protected set; }
		public bool Obtained { get; set; }

		protected AbstractGoal(string name) {
			Name = name;
		}

		public override string ToString() => FullName;

		/// <summary>
		/// Stores only the goal's FullName, not the goal object, replacing any earlier requirement.
		/// </summary>
		public void SetRequirement(IGameGoal goal) { Requirement = new Requirement(goal.FullName); }
		public void SetRequirement(string reqName) { Requirement = new Requirement(reqName); }
		
		/// <summary>
		/// Builds a fresh compound requirement with the given operator and one sub-requirement per
		/// goal name, then swaps it in whole.
		/// </summary>
		public void SetRequirements(char op, IEnumerable<IGameGoal> goals) {
			var req = new Requirement();
			req.SetOperator(op);
			foreach(var reqGoal in goals) req.AddSubReq(reqGoal.FullName);
			Requirement = req;
		}
		
		public void SetRequirements(char op, IEnumerable<string> reqs) {
			var req = new Requirement();
			req.SetOperator(op);
			foreach(var reqName in reqs) req.AddSubReq(reqName);
			Requirement = req;
		}
	}
}
