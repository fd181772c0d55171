// Stand-in for the Boo runtime, which no registry serves: two scripts import it and call nothing in it.
namespace Boo.Lang { }
