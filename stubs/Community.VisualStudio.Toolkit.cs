// Stand-in for the Community.VisualStudio.Toolkit package, which no registry here serves.
// src/Emojis.cs imports its namespace and calls nothing of it, so the namespace is all there is.
namespace Community.VisualStudio.Toolkit
{
}
