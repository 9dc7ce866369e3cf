/*
 * Holds the two modes, individual and group, of the legacy clone builder.
 */
namespace FluffyUnderware.Curvy.Legacy
{
	public enum SplinePathCloneBuilderMode
	{
		CloneIndividual = 0,
		CloneGroup = 1,
	}
}
