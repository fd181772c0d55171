// Stand-in for the Boo runtime, which two scripts import.
namespace Boo.Lang { }
