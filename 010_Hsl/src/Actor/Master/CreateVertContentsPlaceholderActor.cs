/*
 * Selects action 34059, which the base maps to a vertical content placeholder.
 */
namespace Hsl.Actor.Master {
	internal class CreateVertContentsPlaceholderActor : CreatePlaceholderActor {

		public CreateVertContentsPlaceholderActor()  {
			this.RealActionID = 34059;
		}
	}
}
