/*
 * Holds one attachment's name, size, last-modified time and content as settable properties.
 */
using System;

namespace PCATApp.GuiControls
{
    public class FileAttachment
    {
        public string Name { get; set; }
        public int Size { get; set; }
        public DateTimeOffset LastModified { get; set; }
        public string Content { get; set; }
    }
}
