/*
 * Describes a log file that can show itself, resolve input and output paths, hold two logs and
 * create named data sources.
 */
using LogStitcher.Logs;
using System;
using System.Windows;

namespace LogStitcher.Files
{
    public interface ILogFile
    {
        void Show();
        String OutputPath { get; set; }
        String ResolveInputPath(String path);
        String ResolveOutputPath(String path);
        ILog Log1Data { get; set; }
        ILog Log2Data { get; set; }
        ILogDataSource CreateDataSource(String name);
    }
}
