/*
 * Keeps joystick focus in a tree of button nodes. Each container holds either a flat row or column
 * of leaf nodes or a row or column of child containers, as chosen by buttonType. currentFocusIndex
 * records which entry holds focus at each level, and -1 means none. ChangeNextFocusButton moves
 * focus one step in the requested direction: it first lets the focused child container try to move
 * inside itself, and only then steps to the nearest enabled sibling. When a level has no focus, it
 * picks instead the enabled node nearest to the given node's position through FindBestNextNode.
 * SetCurrentListNodeIndex writes the index path down to a given node, ClearListNodeIndex resets
 * every level to -1, and DisEnableListNode and SetAllNodesNormal push a setting down through the
 * whole subtree.
 */
using UnityEngine;
using LitJson;

public class InputJoystickButtonContainerList : MonoBehaviour
{
    /// <summary>
    /// Decides which array GetCurrentFocusButtonNode, ChangeNextFocusButton and FindBestNextNode
    /// read: the two Button types use buttonNodes and the two List types use buttonLists. It also
    /// decides which directions move focus at this level: TopToDown types react to MoveTop and
    /// MoveDown, LeftToRight types to MoveLeft and MoveRight.
    /// </summary>
    public InputJoystickButtonContainerListType buttonType;

    /// <summary>
    /// Array order is navigation order, and MoveTop or MoveLeft goes toward index 0.
    /// ClearListNodeIndex, DisEnableListNode and SetAllNodesNormal walk both arrays whatever the
    /// type, so each must be at least an empty array rather than null.
    /// </summary>
    public InputJoystickButtonNode[] buttonNodes;

    public InputJoystickButtonContainerList[] buttonLists;

    /// <summary>
    /// Index into buttonNodes or buttonLists of the entry holding focus. At -1,
    /// ChangeNextFocusButton runs a nearest-node search instead of stepping from a stored position.
    /// </summary>
    public int currentFocusIndex=-1;

    /// <summary>
    /// When false, a parent's sibling step and nearest-node search both skip this container, and a
    /// nearest-node search on this level returns false. Stepping inside a container that already
    /// has an index does not check this flag.
    /// </summary>
    public bool Enable=true;

    /// <summary>
    /// Follows currentFocusIndex down through nested containers to a leaf. For example, an outer
    /// index of 1 leads to buttonLists[1], and if that container's index is 0 the result is its
    /// buttonNodes[0]. The result is null as soon as any level has -1 or an index past its array.
    /// </summary>
    public InputJoystickButtonNode GetCurrentFocusButtonNode()
    {
        if (currentFocusIndex < 0)
            return null;
        switch (buttonType)
        {
            case InputJoystickButtonContainerListType.ButtonTopToDown:
            case InputJoystickButtonContainerListType.ButtonLeftToRight:
                if (currentFocusIndex >= buttonNodes.Length)
                    return null;
                return buttonNodes[currentFocusIndex];
            case InputJoystickButtonContainerListType.TopToDownList:
            case InputJoystickButtonContainerListType.LeftToRightList:
                if (currentFocusIndex >= buttonLists.Length)
                    return null;
                return buttonLists[currentFocusIndex].GetCurrentFocusButtonNode();
            default:
                return null;
        }
    }
    /// <summary>
    ///  如果有下一个节点 那么返回找到下一个节点的true 并且nextFocusButtonNode放置下一个节点的
    /// </summary>
    /// <param name="currentRock"></param>
    /// <param name="CurrentNode"></param>
    /// <param name="nextFocusButtonNode"></param>
    /// <returns></returns>
    public bool ChangeNextFocusButton(RockTypeForUI currentRock, InputJoystickButtonNode CurrentNode, ref InputJoystickButtonNode nextFocusButtonNode)
    {
        // Stays false unless a move succeeds, and is the return value, so a parent can tell
        // whether to try its own siblings.
        bool ischanged = false;
        int status;
        // No focus at this level: rather than stepping, take the enabled node nearest to
        // CurrentNode anywhere in this subtree. CurrentNode must be non-null because its members
        // are read.
        if (currentFocusIndex < 0)
        {
            if (Enable == true)
            {
                // 找到离当前节点最近的节点 将其传递给nextFocusButtonNode
                Vector2 currentNodePos = Vector2.zero;
                // Without a MainTexture, the search measures from the origin (0,0).
                if (CurrentNode.MainTexture == null)
                {
                    Debug.Log("ChangeNextFocusButton:CurrentNode.MainTexture==null");
                }
                else
                    currentNodePos = CurrentNode.MainTexture.transform.position;

                // Maps the position into the camera's viewport rect, as FindBestNextNode does for
                // each candidate, so the distances are compared in the same space. Example: rect x
                // 0.5, y 0, width 0.5, height 1 and position (0.2, 0.4) give (0.6, 0.4).
                if (CurrentNode.RenderCamera != null)
                {
                    Rect R = CurrentNode.RenderCamera.rect;
                    currentNodePos = new Vector2(R.x + R.width * currentNodePos.x, R.y + R.height * currentNodePos.y);
                }

                // FindBestNextNode resets Dsqr itself and leaves the squared distance of the
                // winner in it. The search does not write currentFocusIndex at any level;
                // SetCurrentListNodeIndex can record the path to the returned node.
                float Dsqr = Mathf.Infinity;
                ischanged = FindBestNextNode(currentNodePos, ref Dsqr, ref nextFocusButtonNode);
                return ischanged;

            }
            else
                return false;
        }

        // With focus present, each type reacts only to its own axis. Any other direction leaves
        // ischanged false, which lets the parent container try its siblings on that axis instead.
        switch (buttonType)
        {
            case InputJoystickButtonContainerListType.ButtonTopToDown:
                switch (currentRock)
                {
                    case RockTypeForUI.MoveTop:
                        // Scans toward index 0, skipping disabled nodes, and stops at the first
                        // enabled one. Example: focus 3, node 2 disabled and node 1 enabled gives
                        // focus 1. If it passes index 0 with no hit, focus and nextFocusButtonNode
                        // are left unchanged and the result is false.
                        status = currentFocusIndex - 1;
                        while (status >= 0 && ischanged == false)
                        {
                            if (buttonNodes[status].buttonEnable == true)
                            {
                                ischanged = true;
                                currentFocusIndex = status;
                                nextFocusButtonNode = buttonNodes[currentFocusIndex];
                            }
                            status--;
                        }
                        break;
                    case RockTypeForUI.MoveDown:
                        // Mirror of the upward scan, running toward the end of the array. Being on
                        // the last enabled node returns false, so the parent can move on.
                        status = currentFocusIndex + 1;
                        while (status < this.buttonNodes.Length && ischanged == false)
                        {
                            if (buttonNodes[status].buttonEnable == true)
                            {
                                ischanged = true;
                                currentFocusIndex = status;
                                nextFocusButtonNode = buttonNodes[currentFocusIndex];
                            }
                            status++;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case InputJoystickButtonContainerListType.ButtonLeftToRight:
                switch (currentRock)
                {
                    case RockTypeForUI.MoveLeft:
                        // Same scan as MoveTop, applied to a horizontal row.
                        status = currentFocusIndex - 1;
                        while (status >= 0 && ischanged == false)
                        {
                            if (buttonNodes[status].buttonEnable == true)
                            {
                                ischanged = true;
                                currentFocusIndex = status;
                                nextFocusButtonNode = buttonNodes[currentFocusIndex];
                            }
                            status--;
                        }
                        break;
                    case RockTypeForUI.MoveRight:
                        // Same scan as MoveDown, applied to a horizontal row.
                        status = currentFocusIndex + 1;
                        while (status < this.buttonNodes.Length && ischanged == false)
                        {
                            if (buttonNodes[status].buttonEnable == true)
                            {
                                ischanged = true;
                                currentFocusIndex = status;
                                nextFocusButtonNode = buttonNodes[currentFocusIndex];
                            }
                            status++;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case InputJoystickButtonContainerListType.TopToDownList:
                // An index past the end of buttonLists returns false without moving.
                if (currentFocusIndex >= buttonLists.Length)
                    break;
                // The focused child gets the first try. This keeps movement inside the innermost
                // container that can handle the direction; only when the child reports false does
                // this level step to a sibling.
                if (buttonLists[currentFocusIndex].ChangeNextFocusButton(currentRock, CurrentNode, ref nextFocusButtonNode) == true)
                {
                    ischanged = true;
                }
                else//内元素改变 寻找下一个元素
                {
                    switch (currentRock)
                    {
                        case RockTypeForUI.MoveTop:
                            // Walks up past disabled siblings until buttonLists[status - 1] is
                            // enabled, or until status reaches 0, which means none is left above.
                            // Example: focus 3, list 2 disabled and list 1 enabled gives status 2
                            // and target 1.
                            status = currentFocusIndex;
                            while (status >= 1 && buttonLists[status - 1].Enable == false)
                                status--;
                            if (status <= 0)
                                ischanged = false;
                            else
                            {
                                // Only the nearest enabled sibling is tried. If its own index is
                                // -1, the recursive call runs the nearest-node search from
                                // CurrentNode; otherwise it steps from its stored index. Focus at
                                // this level moves only when that call yields a node.
                                ischanged= buttonLists[status - 1].ChangeNextFocusButton(currentRock, CurrentNode, ref nextFocusButtonNode);
                                if(ischanged)
                                {
                                    currentFocusIndex = status - 1;
                                }
                            }
                            break;
                        case RockTypeForUI.MoveDown:
                            status = currentFocusIndex;
                            // Walks down past disabled siblings while a next one exists. Example:
                            // length 3, focus 0, list 1 disabled and list 2 enabled gives status 1
                            // and target 2. If status reaches Length - 1, nothing enabled is left
                            // below.
                            while (status <= buttonLists.Length - 2 && buttonLists[status + 1].Enable == false)
                                status++;
                            if (status >= buttonLists.Length - 1)
                                ischanged = false;
                            else
                            {
                                ischanged = buttonLists[status + 1].ChangeNextFocusButton(currentRock, CurrentNode, ref nextFocusButtonNode);
                                if (ischanged)
                                {
                                    currentFocusIndex = status + 1;
                                }                            
                            }
                            break;
                        default:
                            break;
                    }
                }
                break;
            case InputJoystickButtonContainerListType.LeftToRightList:
                // Same as the TopToDownList branch, but for a row of containers moved with
                // MoveLeft and MoveRight.
                if (currentFocusIndex >= buttonLists.Length)
                    break;
                if (buttonLists[currentFocusIndex].ChangeNextFocusButton(currentRock, CurrentNode, ref nextFocusButtonNode) == true)
                {
                    ischanged = true;
                }
                else //内元素改变 寻找下一个元素
                {
                    switch (currentRock)
                    {
                        case RockTypeForUI.MoveLeft:
                            // Leftward walk past disabled siblings, the same as the MoveTop walk
                            // above.
                            status = currentFocusIndex;
                            while (status >= 1 && buttonLists[status - 1].Enable == false)
                                status--;
                            if (status <= 0)
                                ischanged = false;
                            else
                            {
                                ischanged = buttonLists[status- 1].ChangeNextFocusButton(currentRock, CurrentNode, ref nextFocusButtonNode);
                                if (ischanged)
                                {
                                    this.currentFocusIndex = status - 1;
                                }
                            }
                            break;
                        case RockTypeForUI.MoveRight:
                            // Rightward walk past disabled siblings, the same as the MoveDown walk
                            // above.
                            status = currentFocusIndex;
                            while (status <= buttonLists.Length - 2 && buttonLists[status + 1].Enable == false)
                                status++;
                            if (status >= buttonLists.Length - 1)
                                ischanged = false;
                            else
                            {
                                ischanged= buttonLists[status + 1].ChangeNextFocusButton(currentRock, CurrentNode, ref nextFocusButtonNode);
                                if (ischanged)
                                {
                                    currentFocusIndex = status + 1;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                break;
            default:
                break;
        }
        return ischanged;
    }
    /// <summary>
    /// 清楚所有当前节点展示范围
    /// </summary>
    public void ClearListNodeIndex()
    {
        // Resets this level and every nested container to -1, so the next ChangeNextFocusButton
        // starts with a nearest-node search. Leaf nodes hold no index and are not touched.
        currentFocusIndex = -1;

        for (int i = 0; i < buttonLists.Length; i++)
        {
            buttonLists[i].ClearListNodeIndex();
        }
    }
    /// <summary>
    /// 所有输入节点可用标识
    /// </summary>
    /// <param name="enable"></param>
    public void DisEnableListNode(bool enable)
    {
        // Sets buttonEnable on every leaf in the subtree. Container Enable flags stay as they are,
        // so a container whose nodes are all disabled still counts as a sibling target, and its
        // search then finds nothing.
        for (int i = 0; i < buttonNodes.Length; i++)
        {
            buttonNodes[i].buttonEnable = enable;
        }
        for (int i = 0; i < buttonLists.Length; i++)
        {
            buttonLists[i].DisEnableListNode(enable);
        }
    }
    /// <summary>
    /// 设置当前包含列表节点索引 根据传入小按钮节点
    /// </summary>
    /// <param name="CurrentNode"></param>
    /// <returns></returns>
    public bool SetCurrentListNodeIndex(InputJoystickButtonNode CurrentNode)
    {
        // Depth-first search by reference, with direct leaf matches checked before nested lists.
        // On a hit, each level on the path back up stores the index it took, which is the path
        // GetCurrentFocusButtonNode follows. On a miss, no index changes.
        for (int i = 0; i < buttonNodes.Length; i++)
        {
            if (buttonNodes[i] == CurrentNode)
            {
                currentFocusIndex = i;
                return true;
            }
        }
        for (int i = 0; i < buttonLists.Length; i++)
        {
            if (buttonLists[i].SetCurrentListNodeIndex(CurrentNode) == true)
            {
                currentFocusIndex = i;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Dsqr is reset to infinity on entry, so a caller's value has no effect. On true, Dsqr holds
    /// the squared viewport distance of the chosen node and the ref node holds that node. On false,
    /// the ref node is left unchanged.
    /// </summary>
    public bool FindBestNextNode(Vector2 currentNodePos, ref float Dsqr, ref InputJoystickButtonNode InputJoystickButtonNode)
    {
        Dsqr = Mathf.Infinity;
        float tmpDsqr = 0;
        Vector2 pos = Vector2.zero;
        bool ischanged = false;
        InputJoystickButtonNode node2 = null;
        switch (buttonType)
        {
            case InputJoystickButtonContainerListType.ButtonTopToDown:
            case InputJoystickButtonContainerListType.ButtonLeftToRight:

                for (int i = 0; i < buttonNodes.Length; i++)
                {

                    // Disabled leaves are never candidates.
                    if (buttonNodes[i].buttonEnable == true)
                    {
                        if (buttonNodes[i].MainTexture == null)
                        {
                            Debug.Log("ChangeNextFocusButton:CurrentNode.MainTexture==null");
                        }
                        else
                            pos = buttonNodes[i].MainTexture.transform.position;

                        // 进行视口矩阵变换
                        if (buttonNodes[i].RenderCamera != null)
                        {
                            Rect R = buttonNodes[i].RenderCamera.rect;

                            pos = new Vector2(R.x + R.width * pos.x, R.y + R.height * pos.y);
                        }

                        tmpDsqr = (pos - currentNodePos).sqrMagnitude;
                        // Strict less-than, so when two nodes are at equal distance the one with
                        // the lower index wins.
                        if (tmpDsqr < Dsqr)
                        {
                            ischanged = true;
                            InputJoystickButtonNode = buttonNodes[i];
                            Dsqr = tmpDsqr;
                        }
                    }
                }
                return ischanged;
            case InputJoystickButtonContainerListType.TopToDownList:
            case InputJoystickButtonContainerListType.LeftToRightList:

                for (int i = 0; i < buttonLists.Length; i++)
                {
                    if (buttonLists[i].Enable == false)
                        continue;
                    // Each child resets tmpDsqr to its own best distance, and node2 is copied out
                    // only when that child beats the best found so far. The result is therefore
                    // the nearest enabled node in the whole subtree, skipping disabled containers.
                    if (buttonLists[i].FindBestNextNode(currentNodePos, ref tmpDsqr, ref node2) == true)
                    {
                        if (tmpDsqr < Dsqr)
                        {
                            ischanged = true;
                            InputJoystickButtonNode = node2;
                            Dsqr = tmpDsqr;
                        }
                    }
                }
                return ischanged;
            default:
                break;
        }
        return ischanged;
    }
    /// <summary>
    /// Calls SetNormal on every leaf in the subtree. Focus indexes are left as they are.
    /// </summary>
    public void SetAllNodesNormal()
    {
        for (int i = 0; i < this.buttonNodes.Length; i++)
        {
            buttonNodes[i].SetNormal();
        }

        for (int i = 0; i < this.buttonLists.Length; i++)
        {
            buttonLists[i].SetAllNodesNormal();
        }

    }

}
