using UnityEngine;
using UnityEngine.UI;

//不规则形图片碰撞脚本

[RequireComponent(typeof(PolygonCollider2D))]
public class UIPolygon : Image
{
    private PolygonCollider2D _polygon;
    private PolygonCollider2D polygon
    {
        // 首次使用时获取碰撞器并缓存到_polygon
        get
        {
            if (_polygon == null)
            {
                _polygon = GetComponent<PolygonCollider2D>();
            }
            return _polygon;
        }
    }

    protected UIPolygon()
    {
        // Needed for the empty mesh from OnPopulateMesh to take effect.
        useLegacyMeshGeneration = true;
    }

    // 不为图片生成网格流程，否则会形成一个矩形
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        // Draws nothing, so only the collider decides hits.
        vh.Clear();
    }

    // 判断是否合法
    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        // 返回世界屏幕坐标点是否在碰撞器范围内; an overlay canvas has no event camera and its world points are screen points.
        return polygon.OverlapPoint(eventCamera == null ? (Vector3)screenPoint : eventCamera.ScreenToWorldPoint(screenPoint));
    }
}
