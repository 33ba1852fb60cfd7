// Stand-in for Lucene.Net 2.x (the outside search library), holding only the calls the cleaner
// makes: it creates, opens and counts a real index folder. NuGet here serves Lucene.Net only as
// 4.8 (another API), and the installed folder carries only searchengine.dll, so the served
// package cannot be handed on to.
using System;
using System.IO;

namespace Lucene.Net.Analysis
{
    public abstract class Analyzer
    {
    }
}

namespace Lucene.Net.Analysis.Standard
{
    public class StandardAnalyzer : Lucene.Net.Analysis.Analyzer
    {
    }
}

namespace Lucene.Net.Index
{
    /// <summary>Writes an index folder: a "segments" file that records its document count.</summary>
    public class IndexWriter
    {
        internal const string Segments = "segments";
        readonly string path;
        int documents;

        public IndexWriter(string path, Lucene.Net.Analysis.Analyzer analyzer, bool create)
        {
            this.path = path;
            if (!create && !File.Exists(Path.Combine(path, Segments)))
            {
                throw new FileNotFoundException("no segments file in " + path);
            }
            if (create)
            {
                if (Directory.Exists(path)) { Directory.Delete(path, true); }
                Directory.CreateDirectory(path);
            }
            else
            {
                documents = int.Parse(File.ReadAllText(Path.Combine(path, Segments)));
            }
            Write();
        }

        public void Optimize()
        {
            Write();
        }

        public void Close()
        {
            Write();
        }

        void Write()
        {
            File.WriteAllText(Path.Combine(path, Segments), documents.ToString());
        }
    }
}

namespace Lucene.Net.Search
{
    /// <summary>Opens an index folder; IOException where none exists.</summary>
    public class IndexSearcher
    {
        readonly int documents;

        public IndexSearcher(string path)
        {
            string segments = Path.Combine(path, Lucene.Net.Index.IndexWriter.Segments);
            if (!File.Exists(segments))
            {
                throw new FileNotFoundException("no segments file in " + path, segments);
            }
            documents = int.Parse(File.ReadAllText(segments));
        }

        public int MaxDoc()
        {
            return documents;
        }

        public void Close()
        {
        }
    }
}
