using UnityEngine;

/// <summary>
/// A structure's root object and the body it moves with.
/// </summary>
internal sealed class PrefabHandle
{
	public readonly GameObject root;
	public readonly Rigidbody body;

	public PrefabHandle(GameObject root, Rigidbody body)
	{
		this.root = root;
		this.body = body;
	}
}
