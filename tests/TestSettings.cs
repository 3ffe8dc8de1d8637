using Xunit;

// The asset library's resource caches are plain static dictionaries (the program uses them from one thread).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
