/*
 * Animates a proxy item using the "_Item" suffix and two dummy objects found by name when Awake
 * runs.
 */
using UnityEngine;

public class ItemAnimatingComponent : ProxyAnimatingComponent
{
    public void Awake()
    {
        m_animSuffix = "_Item";

        GameObject prefabDummy = GameObject.Find("ItemAnimationDummy0");
        GameObject copyDummy = GameObject.Find("ItemAnimationDummy1");
        SetAnimationDummies(prefabDummy, copyDummy);
    }

    public void SetItem(GameObject _item)
    {
        Proxy = _item;
    }
}
