/*
 * Contract for a checker over resource items that keeps its last result and exposes a
 * ResultChanged event.
 */
using System;

namespace Babylon.Verifier
{
	internal interface IVerifier
	{
		bool Verify();

		VerifierResult Result { get; }

		ResourceItemList Items { get; }

		event EventHandler ResultChanged;
	}
}
