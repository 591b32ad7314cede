/*
 * Changes a Transform's order among its siblings.
 */
using UnityEngine;

public class LayerHandler
{
    public LayerHandler()
    {

    }

    public void MoveInHierarchy(Transform target, int delta)
    {
        // Shifts by delta places: index 2 with delta -1 becomes index 1.
        int siblingIndex = target.GetSiblingIndex();
        target.SetSiblingIndex(siblingIndex + delta);
    }

    public void MoveTop(Transform target)
    {
        target.SetAsFirstSibling();
    }
    public void MoveBottom(Transform target)
    {
        target.SetAsLastSibling();
    }
}
