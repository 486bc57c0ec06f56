using UnityEngine;

/**
 * 家园地图: plane 是地图平面, 按 angle 度绕 x 轴倾斜; 格子大小 width x height, HomeAvatar 生成在 plane 下
 **/
public class MapManager : MonoBehaviour
{
    public GameObject plane;
    public float width = 1;
    public float height = 1;

    private float planeAngle;

    public float angle
    {
        get
        {
            return planeAngle;
        }
        set
        {
            planeAngle = value;
            plane.transform.localRotation = Quaternion.Euler(value, 0, 0);
        }
    }

    void Awake()
    {
        if (plane == null)
        {
            plane = new GameObject("plane");
            plane.transform.SetParent(transform, false);
        }
    }

    //格子 (x, y) 在平面上的世界坐标, h 为离开平面的高度
    public Vector3 GetPosition(int x, int y, float h)
    {
        return plane.transform.TransformPoint(new Vector3(x * width, h, y * height));
    }
}
