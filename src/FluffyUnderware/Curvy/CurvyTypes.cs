/*
 * Shared enums and interfaces for the spline library. They cover connection heading, Bezier handle
 * modes, clamping, interpolation, orientation and swirl, planes, position modes, repeat order,
 * editor gizmos and update timing. The two interfaces describe metadata that can interpolate
 * toward another metadata by a factor.
 */
namespace FluffyUnderware.Curvy
{
	public enum ConnectionHeadingEnum
	{
		Minus = -1,
		Sharp = 0,
		Plus = 1,
		Auto = 2,
	}

	/// <summary>
	/// The non-zero values are distinct powers of two, so they can be combined bitwise.
	/// </summary>
	public enum CurvyBezierModeEnum
	{
		None = 0,
		Direction = 1,
		Length = 2,
		Connections = 4,
	}

	public enum CurvyClamping
	{
		Clamp = 0,
		Loop = 1,
		PingPong = 2,
	}

	public enum CurvyInterpolation
	{
		Linear = 0,
		CatmullRom = 1,
		TCB = 2,
		Bezier = 3,
	}

	public enum CurvyOrientation
	{
		None = 0,
		Dynamic = 1,
		Static = 2,
	}

	public enum CurvyOrientationSwirl
	{
		None = 0,
		Segment = 1,
		AnchorGroup = 2,
		AnchorGroupAbs = 3,
	}

	public enum CurvyPlane
	{
		XY = 0,
		XZ = 1,
		YZ = 2,
	}

	public enum CurvyPositionMode
	{
		Relative = 0,
		WorldUnits = 1,
	}

	public enum CurvyRepeatingOrderEnum
	{
		Random = 0,
		Row = 1,
	}

	[System.Flags]
	public enum CurvySplineGizmos
	{
		None = 0,
		Curve = 2,
		Approximation = 4,
		Tangents = 8,
		Orientation = 16,
		Labels = 32,
		/// <summary>
		/// UserValues and Metadata share the value 64, so they are the same flag. All = 65535 sets
		/// every bit from 0 to 15, which covers each named flag.
		/// </summary>
		[System.Obsolete("Use Metadata instead")]
		UserValues = 64,
		Metadata = 64,
		Bounds = 128,
		All = 65535,
	}

	public enum CurvyUpdateMethod
	{
		Update = 0,
		LateUpdate = 1,
		FixedUpdate = 2,
	}

	public interface ICurvyInterpolatableMetadata : ICurvyMetadata
	{
		/// <summary>
		/// Value and InterpolateObject give untyped access, and the generic interface below adds a
		/// typed Interpolate.
		/// </summary>
		object Value { get; }
		object InterpolateObject(ICurvyMetadata b, float f);
	}

	public interface ICurvyInterpolatableMetadata<U> : ICurvyMetadata, ICurvyInterpolatableMetadata
	{
		U Interpolate(ICurvyMetadata b, float f);
	}
}
