/*
 * Slides this object's position at a constant velocity each frame, independent of frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class MovieCamera : MonoBehaviour
{
    public Vector3 moveSpeed; // 移動速度(単位:距離/秒)

    public void Update()
    {
        transform.position += moveSpeed * Time.deltaTime; // 移動速度(距離/秒) * 前フレームの描画からの経過時間(秒) = カメラの移動距離
    }
}
