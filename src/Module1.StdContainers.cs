using System.Text;
using openxmlapi;

/// <summary>The STL functions the module calls on the std stand-ins (stubs/std.cs): vectors, strings and the adjust map.</summary>
internal partial class Module1
{
    /// <summary>Makes room for one more element at the end of any vector { first, last, end } and returns it.</summary>
    internal static unsafe byte* AppendVectorElement(void* vector, ulong elementSize)
    {
        // elementSize must be nonzero and the same on every call for a given vector.
        byte** bounds = (byte**)vector;
        // The vector is full when last meets end. Capacity starts at 4 and doubles. With 16-byte
        // elements, the first append reserves 64 bytes and the fifth moves everything to a
        // 128-byte block.
        if (bounds[1] == bounds[2])
        {
            ulong count = (ulong)(bounds[1] - bounds[0]) / elementSize;
            ulong capacity = count == 0UL ? 4UL : count * 2UL;
            byte* grown = (byte*)@new(capacity * elementSize);
            if (count != 0UL)
            {
                // Elements are moved bytewise, so any pointer into the old block is stale after
                // growth.
                memmove(grown, bounds[0], count * elementSize);
                delete(bounds[0]);
            }
            bounds[0] = grown;
            bounds[1] = grown + count * elementSize;
            bounds[2] = grown + capacity * elementSize;
        }
        // The returned slot is not initialised, so the caller must fill every field.
        byte* slot = bounds[1];
        bounds[1] += elementSize;
        return slot;
    }

    /// <summary>Frees what any vector { first, last, end } holds and leaves it empty.</summary>
    internal static unsafe void FreeVector(void* vector)
    {
        byte** bounds = (byte**)vector;
        if (bounds[0] != null)
        {
            delete(bounds[0]);
        }
        // Once reset, a second call finds first null and only clears the pointers again.
        bounds[0] = bounds[1] = bounds[2] = null;
    }

    /// <summary>
    /// The points are held in a vector of XMLPoint.
    /// </summary>
    internal static unsafe void AppendPathPoint(XMLPathPoints* points, double x, double y)
    {
        XMLPoint* point = (XMLPoint*)AppendVectorElement(points, (ulong)sizeof(XMLPoint));
        point->x = x;
        point->y = y;
    }

    /// <summary>
    /// The count is the byte span divided by the element size: 48 bytes of 16-byte points gives 3.
    /// </summary>
    internal static unsafe ulong GetVectorCount(void* vector, ulong elementSize)
    {
        byte** bounds = (byte**)vector;
        return (ulong)(bounds[1] - bounds[0]) / elementSize;
    }


    /// <summary>Frees a vector of paths, each path's points first.</summary>
    internal static unsafe void FreePaths(std.vector_XMLPath* t)
    {
        // Each path is released by FreePath before the storage holding the paths is freed.
        ulong count = GetVectorCount(t, 72UL);
        for (ulong i = 0UL; i < count; i++)
        {
            FreePath(ElementAt(t, i));
        }
        FreeVector(t);
    }

    /// <summary>std::string's _Tidy: frees a heap buffer, then leaves an empty string of <paramref name="newSize"/>.</summary>
    internal static unsafe void FreeString(std.basic_string_char* t, bool built, ulong newSize)
    {
        // A capacity of 16 or more means the text is on the heap and _Buf holds its pointer; below
        // that, it sits inline in _Buf. newSize must be at most 15, because it indexes the inline
        // buffer.
        if (built && t->_Myres >= 16UL)
        {
            delete(*(void**)t->_Buf);
        }
        t->_Myres = 15UL;
        t->_Mysize = newSize;
        t->_Buf[newSize] = 0;
    }

    /// <summary>std::wstring's _Tidy, as FreeString over wchar_t.</summary>
    internal static unsafe void FreeString(std.basic_string_wchar* t, bool built, ulong newSize)
    {
        // Wide strings move to the heap from a capacity of 8. Inline they hold up to 7 characters,
        // so newSize must be at most 7.
        if (built && t->_Myres >= 8UL)
        {
            delete(*(void**)t->_Buf);
        }
        t->_Myres = 7UL;
        t->_Mysize = newSize;
        t->_Buf[newSize] = '\0';
    }

    internal static unsafe sbyte* GetStdStringData(std.basic_string_char* s)
    {
        return s->_Myres >= 16UL ? *(sbyte**)s->_Buf : s->_Buf;
    }

    /// <summary>Builds a std::string holding <paramref name="value"/> (as bytes).</summary>
    internal static unsafe void AssignStdString(std.basic_string_char* s, string value)
    {
        // The length is in UTF-8 bytes, not characters, so "é" counts as 2. A null value throws.
        byte[] bytes = Encoding.UTF8.GetBytes(value);
        ulong length = (ulong)bytes.Length;
        // s is overwritten without freeing what it held, so it must not own a heap buffer.
        sbyte* data = s->_Buf;
        s->_Myres = 15UL;
        // Up to 15 bytes fit inline with the terminator. Sixteen or more go to a new block of
        // length + 1 bytes.
        if (length >= 16UL)
        {
            data = (sbyte*)@new(length + 1UL);
            *(sbyte**)s->_Buf = data;
            s->_Myres = length;
        }
        for (int i = 0; i < bytes.Length; i++)
        {
            data[i] = (sbyte)bytes[i];
        }
        data[length] = 0;
        s->_Mysize = length;
    }

    /// <summary>std::string operator&lt;: byte-wise, then the shorter first.</summary>
    internal static unsafe bool IsStringLess(std.basic_string_char* left, std.basic_string_char* right)
    {
        // Bytes compare as unsigned, so the order is case-sensitive and "B" sorts before "a".
        // After a common prefix the shorter string comes first, so "ab" sorts before "abc".
        sbyte* l = GetStdStringData(left);
        sbyte* r = GetStdStringData(right);
        ulong shared = left->_Mysize < right->_Mysize ? left->_Mysize : right->_Mysize;
        for (ulong i = 0UL; i < shared; i++)
        {
            if ((byte)l[i] != (byte)r[i])
            {
                return (byte)l[i] < (byte)r[i];
            }
        }
        return left->_Mysize < right->_Mysize;
    }

    /// <summary>The map node whose key equals <paramref name="key"/>, or null.</summary>
    internal static unsafe std.tree_node_string_double* FindMapNode(std.tree_string_double* t, std.basic_string_char* key)
    {
        // Nodes form a single list through _Right, so a lookup walks every node. Two keys are
        // equal when neither sorts before the other.
        for (std.tree_node_string_double* node = t->_Myhead; node != null; node = node->_Right)
        {
            std.basic_string_char* nodeKey = GetKey(&node->_Myval);
            if (!IsStringLess(nodeKey, key) && !IsStringLess(key, nodeKey))
            {
                return node;
            }
        }
        return null;
    }

    /// <summary>Sets <paramref name="name"/> to <paramref name="value"/> in the adjust map.</summary>
    internal static unsafe void SetAdjustValue(XMLHashMap* adjValues, string name, double value)
    {
        std.basic_string_char key = default(std.basic_string_char);
        AssignStdString(&key, name);
        std.tree_node_string_double* node = FindMapNode((std.tree_string_double*)adjValues, &key);
        // A duplicate key keeps its node. The new key string is freed and only the value is
        // replaced.
        if (node != null)
        {
            FreeString(&key, true, 0UL);
        }
        else
        {
            // A new node takes over the key buffer, so key is not freed here. The node is pushed
            // at the head.
            node = (std.tree_node_string_double*)@new(72UL);
            *node = default(std.tree_node_string_double);
            node->_Myval.first = key;
            node->_Right = adjValues->_Myhead;
            adjValues->_Myhead = node;
            adjValues->_Mysize++;
        }
        node->_Myval.second = value;
    }

    /// <summary>Frees every node of the adjust map and its key.</summary>
    internal static unsafe void FreeAdjustMap(XMLHashMap* adjValues)
    {
        std.tree_node_string_double* node = adjValues->_Myhead;
        while (node != null)
        {
            // next is read before the node is deleted.
            std.tree_node_string_double* next = node->_Right;
            Destroy(null, &node->_Myval);
            delete(node);
            node = next;
        }
        // This leaves an empty map that SetAdjustValue can fill again.
        adjValues->_Myhead = null;
        adjValues->_Mysize = 0UL;
    }
}
