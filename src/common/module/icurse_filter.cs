/*
 * Text filter contract: check text, load data from a file path, return filtered text.
 */
using System;

namespace common.module
{
    public interface icurse_filter
    {
        bool is_valid(String val);
        bool load_from_file(String file_path);
        String filtering(string val);
    }
}
