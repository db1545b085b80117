/*
 * Name filter contract: check a name, load data from a file path, and check characters.
 */
using System;

namespace common.module
{
    public interface iname_filter
    {
        bool is_valid(String val);
        bool load_from_file(String file_path);
        bool is_allowd_sm_char(String val);
    }
}
