/*
 * Selects action 34058, which the base maps to a horizontal content placeholder.
 */
namespace Hsl.Actor.Master {
	internal class CreateContentsPlaceholderActor : CreatePlaceholderActor {

		public CreateContentsPlaceholderActor()  {
			this.RealActionID = 34058;
		}
	}
}
