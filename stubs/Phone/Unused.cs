// Namespaces that the app's files name in a using and take nothing from: one type each, so that the usings resolve.
namespace System.Windows.Documents { class Run { } }

namespace System.Windows.Ink { class Stroke { } }

namespace System.Windows.Input { class Key { } }

namespace System.Windows.Media.Animation { class Storyboard { } }
