// Stands in for the Curvy spline package and its DevTools: the types that src/ names only in
// signatures are empty, and TrainManager, the spline train the player drives, holds just the two
// statics that the game sets.
namespace FluffyUnderware.Curvy
{
	public interface ICurvyMetadata { }
}

namespace FluffyUnderware.Curvy.Generator
{
	public class CGModule { }
	public class CGData { }
	public class CGModuleInputSlot { }
	public class CGModuleOutputSlot { }
	public class CGDataRequestParameter { }
}

namespace FluffyUnderware.Curvy.Controllers
{
	/// <summary>Placeholder: GUIManager imports this namespace and uses nothing from it.</summary>
	public class SplineController { }
}

namespace FluffyUnderware.Curvy.Examples
{
	public class TrainManager
	{
		/// <summary>The train's position along its spline; the game sets it to 0 to halt it.</summary>
		public static float t;
		/// <summary>True once the train has stopped at the station.</summary>
		public static bool spdZero;
	}
}

namespace FluffyUnderware.DevTools
{
	public class PoolSettings { }
}
