stand-in userconfig/task_force_radio/radio_keys.hpp
stand-in userconfig/task_for