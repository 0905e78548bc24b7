/*
 * Enumerates three event kinds: isKinetic, setActive and boolean.
 */
using UnityEngine;

public enum EventType
{
    isKinetic,
    setActive,
    boolean
}
