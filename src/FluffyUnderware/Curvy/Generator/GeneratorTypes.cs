/*
 * Enums and interfaces for the mesh generator. The enums hold collider, aspect, reference, UV and
 * yes/no/auto options. The interfaces describe resource collections, loaders that create and
 * destroy components for a module, external inputs, and modules that answer slot data requests.
 */
using UnityEngine;

namespace FluffyUnderware.Curvy.Generator
{
	public enum CGColliderEnum
	{
		None = 0,
		Mesh = 1,
		Box = 2,
		Sphere = 3,
	}

	public enum CGKeepAspectMode
	{
		Off = 0,
		ScaleU = 1,
		ScaleV = 2,
	}

	public enum CGReferenceMode
	{
		Source = 0,
		Self = 1,
	}

	public enum CGUVEnum
	{
		U = 0,
		V = 1,
	}

	public enum CGYesNoAuto
	{
		Yes = 0,
		No = 1,
		Auto = 2,
	}

	public interface ICGResourceCollection
	{
		int Count { get; }
		Component[] ItemsArray { get; }
	}

	public interface ICGResourceLoader
	{
		Component Create(CGModule module, string context);
		void Destroy(CGModule module, Component obj, string context, bool kill);
	}

	public interface IExternalInput
	{
		bool SupportsIPE { get; }
	}

	public interface IOnRequestPath : IOnRequestProcessing
	{
		float PathLength { get; }
		bool PathIsClosed { get; }
	}

	public interface IOnRequestProcessing
	{
		/// <summary>
		/// Returns data for requestedSlot. Because of params, callers may pass any number of
		/// request parameters, including none.
		/// </summary>
		CGData[] OnSlotDataRequest(CGModuleInputSlot requestedBy, CGModuleOutputSlot requestedSlot, params CGDataRequestParameter[] requests);
	}
}
