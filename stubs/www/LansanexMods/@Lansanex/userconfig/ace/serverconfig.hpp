stand-in userconfig/ace/serverconfig.hpp
stand-in userconfig