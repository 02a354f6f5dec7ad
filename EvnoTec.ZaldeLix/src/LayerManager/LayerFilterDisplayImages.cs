/*
 * Immutable-by-contract value that pairs an image list handle with normal and selected image
 * indices. Values are fixed by the constructor; each public setter accepts only the value it
 * already holds and throws otherwise. The internal fields stay writable from inside the assembly.
 */
using System;

namespace EvnoTec.ZaldeLix.LayerManager;

public struct LayerFilterDisplayImages
{
    public LayerFilterDisplayImages(IntPtr imageListHandle, int imageIndex, int selectedImageIndex)
    {
        m_imageListHandle = imageListHandle;
        m_normalImageIndex = imageIndex;
        m_selectedImageIndex = selectedImageIndex;
    }

    public IntPtr ImageListHandle
    {
        get => m_imageListHandle;
        // Assigning the current handle is a no-op; any different handle throws a Runtime.Exception
        // rather than changing the struct. The two index setters below follow the same rule.
        set
        {
            if (value != m_imageListHandle)
            {
                throw new EvnoTec.ZaldeLix.Runtime.Exception();
            }
        }
    }

    public int ImageIndex
    {
        get => m_normalImageIndex;
        set
        {
            if (value != m_normalImageIndex)
            {
                throw new EvnoTec.ZaldeLix.Runtime.Exception();
            }
        }
    }

    public int SelectedImageIndex
    {
        get => m_selectedImageIndex;
        set
        {
            if (value != m_selectedImageIndex)
            {
                throw new EvnoTec.ZaldeLix.Runtime.Exception();
            }
        }
    }

    internal IntPtr m_imageListHandle;

    internal int m_normalImageIndex;

    internal int m_selectedImageIndex;
}
