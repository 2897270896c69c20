/*
 * A Text subclass whose Awake only calls the base Text Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class Touchable : Text
{ protected override void Awake()
    {
        base.Awake();
    }


}
