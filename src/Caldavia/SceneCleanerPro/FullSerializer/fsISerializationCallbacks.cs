/*
 * Declares before/after hooks for serializing and deserializing; two receive the fsData by ref and
 * may replace it.
 */
using System;

namespace Caldavia.SceneCleanerPro.FullSerializer
{
	public interface fsISerializationCallbacks
	{
		void OnBeforeSerialize(Type storageType);
		void OnAfterSerialize(Type storageType, ref fsData data);
		void OnBeforeDeserialize(Type storageType, ref fsData data);
		void OnAfterDeserialize(Type storageType);
	}
}
