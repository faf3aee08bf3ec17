using UnityEngine;

public class CarSkinElement : MonoBehaviour {
}
